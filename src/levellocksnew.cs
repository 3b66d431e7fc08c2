/*
 * Restores the level-select screen from the saved count of unlocked levels. Start reads the
 * PlayerPrefs integer "TotalLevelsUnlocked", seeding it with 1 on first run, hides the lock
 * overlay of every level from 2 up to that count, and then calls NextLevel. NextLevel reads the
 * same count and plays a half-second iTween animation: it slides the "Levels" container left, puts
 * the highest unlocked level enlarged in the centre with its neighbours shrunk on either side, and
 * pushes every earlier level far to the left. The two methods share only the saved count and the
 * inspector-assigned Lock and level fields; nothing here writes a field at runtime. A count
 * outside 1 to 15 matches no case or branch, so nothing is hidden or moved.
 */
using UnityEngine;

/// <summary>
/// Unity calls Start once, before the object's first frame update. Start is the only entry point
/// here, because NextLevel is private and only Start calls it.
/// </summary>
public class levellocksnew : MonoBehaviour {
	/// <summary>
	/// Lock overlays for levels 2 to 15, assigned in the inspector. There is no Lock1 because level
	/// 1 is open from the start: the default count is 1, and case 1 hides nothing. LockK is hidden
	/// when the saved count is between K and 15. Every Lock up to the saved count must be assigned,
	/// or the SetActive call on it fails.
	/// </summary>
	public GameObject Lock2;
	public GameObject Lock3;
	public GameObject Lock4;
	public GameObject Lock5;
	public GameObject Lock6;
	public GameObject Lock7;
	public GameObject Lock8;
	public GameObject Lock9;
	public GameObject Lock10;
	public GameObject Lock11;
	public GameObject Lock12;
	public GameObject Lock13;
	public GameObject Lock14;
	public GameObject Lock15;

	/// <summary>
	/// Level buttons 1 to 15, whose local position and scale NextLevel tweens. For a saved count N
	/// the matching branch touches level1 through level(N+1), capped at level15. Each of those
	/// fields must be assigned for every count the game can reach.
	/// </summary>
	public GameObject level1;
	public GameObject level2;
	public GameObject level3;
	public GameObject level4;
	public GameObject level5;
	public GameObject level6;
	public GameObject level7;
	public GameObject level8;
	public GameObject level9;
	public GameObject level10;
	public GameObject level11;
	public GameObject level12;
	public GameObject level13;
	public GameObject level14;
	public GameObject level15;
	// Use this for initialization
	void Start () 
	{		


			// On first run, or after PlayerPrefs is cleared, this stores 1 so that level 1 counts
			// as open. Later reads of the key, here and elsewhere, then see 1 instead of GetInt's
			// default of 0. An existing value is never overwritten, whatever it is.
			if(!PlayerPrefs.HasKey("TotalLevelsUnlocked"))
			{
				PlayerPrefs.SetInt("TotalLevelsUnlocked",1);
			}

		// The count is read once for the switch. A stored 0, a negative number or anything above
		// 15 matches no case, so every lock keeps its scene state.
		int TotalLevels = PlayerPrefs.GetInt("TotalLevelsUnlocked");

		// Each case hides the locks of levels 2 through N by repeating the full list, since C#
		// does not allow falling from one non-empty case into the next. For example, a count of 4
		// hides Lock2, Lock3 and Lock4 and leaves Lock5 to Lock15 as they are. Nothing here
		// reactivates a lock, so a lock already inactive in the scene stays hidden even above the
		// count.
		switch(TotalLevels)
		{
		
		// Only level 1 is open, so there is no lock to hide and the log line is the only effect.
		// NextLevel also has no branch for this count, so the buttons keep their scene layout.
		case 1:
			Debug.Log("1 Level Unlocked");
			break;
		

		// From here on, case N deactivates Lock2 through LockN inclusive, one more lock per case.
		case 2:

			Lock2.SetActive(false);

			break;
		// A count of 3 opens levels 2 and 3. Level 4 and above stay behind their locks.
		case 3:
			Lock2.SetActive(false);
			Lock3.SetActive(false);

			break;

		case 4:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			break;

		case 5:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);

			break;
		case 6:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
            Lock6.SetActive(false);
			break;

		case 7:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
			break;
		case 8:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
			break;

		case 9:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
			break;
			
		case 10:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
            Lock10.SetActive(false);
			break;
		

			case 11:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
            Lock6.SetActive(false);
            Lock7.SetActive(false);
            Lock8.SetActive(false);
            Lock9.SetActive(false);
            Lock10.SetActive(false);
			Lock11.SetActive(false);
			break;

			case 12:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
		    Lock6.SetActive(false);
		    Lock7.SetActive(false);
		    Lock8.SetActive(false);
		    Lock9.SetActive(false);
		    Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			break;

	
			case 13:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
		    Lock6.SetActive(false);
		    Lock7.SetActive(false);
		    Lock8.SetActive(false);
		    Lock9.SetActive(false);
		    Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			break;


			case 14:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
		    Lock6.SetActive(false);
		    Lock7.SetActive(false);
		    Lock8.SetActive(false);
		    Lock9.SetActive(false);
		    Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			break;

			// This is the highest count handled, and it hides every lock from 2 to 15. A saved
			// count of 16 or more matches no case and hides none.
			case 15:
			Lock2.SetActive(false);
			Lock3.SetActive(false);
			Lock4.SetActive(false);
			Lock5.SetActive(false);
		    Lock6.SetActive(false);
		    Lock7.SetActive(false);
		    Lock8.SetActive(false);
		    Lock9.SetActive(false);
		    Lock10.SetActive(false);
			Lock11.SetActive(false);
			Lock12.SetActive(false);
			Lock13.SetActive(false);
			Lock14.SetActive(false);
			Lock15.SetActive(false);

			break;

		}
		// The carousel animation starts in the same Start call, after the locks are set. NextLevel
		// re-reads PlayerPrefs instead of taking the count as an argument. It gets the same value
		// because nothing between the two reads changes the key.
		NextLevel();
		
		}

	/// <summary>
	/// Lays out the level buttons as a three-slot carousel centred on the highest unlocked level N.
	/// Every tween starts after a 0.1 s delay and runs 0.5 s with linear easing in local space, so
	/// all the pieces move together and arrive together. For N from 3 to 14: the container goes to
	/// local x = -(N - 1). level(N-1) shrinks to 0.8 in the left slot (-450, -120). levelN grows to
	/// 1.3 in the centre slot (5, -100). level(N+1) shrinks to 0.8 in the right slot (410, -100).
	/// Levels 1 to N-2 go to x = -2000.
	/// </summary>
	void NextLevel()
	{
		// Same key as in Start, which has already made sure it exists by the time this runs.
		int TotalLevels = PlayerPrefs.GetInt("TotalLevelsUnlocked");
		// The container is looked up by name on each call. GameObject.Find only returns an active
		// object, so an active object named "Levels" must exist for the container tweens below to
		// have a target. For a count of 1 the result is never used.
		GameObject go = GameObject.Find("Levels");
		// Each branch is keyed on the exact count. A count of 1, or anything outside 2 to 15,
		// matches no branch, so no tween starts.
		if(TotalLevels == 2)
		{
			
			// Only "x" is given, so iTween leaves the container's y and z where they are. With
			// "islocal" true, the target is relative to the parent. The offset grows by one unit
			// per unlocked level: N = 2 gives -1 and N = 9 gives -8.
			iTween.MoveTo (go,iTween.Hash("x",-1,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			// level1 becomes the left neighbour. Its x and y scale go to 0.8 and its z scale is
			// untouched. The ScaleTo and the MoveTo are different tween types, so both run on the
			// button at once.
			iTween.ScaleTo(level1,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			// This branch uses x = -400 for the left slot, while every later branch uses -450. The
			// y of -120 sits slightly below the centre and right slots.
			iTween.MoveTo(level1,iTween.Hash("x",-400,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			// level2 is the newest unlocked level and takes the centre slot at scale 1.3, the
			// largest of the three visible buttons.
			iTween.ScaleTo(level2,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			// level3, still locked, is previewed in the right slot at the same 0.8 scale as the
			// left neighbour.
			iTween.ScaleTo(level3,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level3,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));

		}

		else if(TotalLevels == 3)
		{
			
			// At N = 3 the container shifts one more unit to x = -2. Each visible button moves one
			// slot left compared with the N = 2 layout.
			iTween.MoveTo ( go,iTween.Hash("x",-2,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level2,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level3,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level3,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level4,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            // In this branch the departing button is also scaled to 0.8. In every later branch,
            // buttons sent off-screen get only a MoveTo, so they keep whatever scale they had.
            iTween.ScaleTo(level1,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            // A target of x = -2000 puts the button far past the left slot's -450, out of the
            // three-slot view. Its y goes to -100, the row height of the centre and right slots.
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}

		else if(TotalLevels == 4)
		{
			
			// At N = 4 the container moves to x = -3. level3 is the left neighbour, level4 the
			// centre and level5 the right preview.
			iTween.MoveTo (go, iTween.Hash("x",-3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level3,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level3,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level4,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level5,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            // From this count on, every level below N-1 is sent to x = -2000, here levels 2 and 1.
            // The order of the off-screen calls has no effect, because all of them start after the
            // same delay.
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}

		else if (TotalLevels == 5)
		{
			
			// At N = 5 the container moves to x = -4. level4 goes left, level5 to the centre and
			// level6 right, and levels 1 to 3 are sent off-screen.
			iTween.MoveTo (go, iTween.Hash("x",-4,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level4,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level5,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level6,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));

		}

		else if (TotalLevels == 6)
		{
			
			// At N = 6 the container moves to x = -5. level5 goes left, level6 to the centre and
			// level7 right, and levels 1 to 4 are sent off-screen.
			iTween.MoveTo (go, iTween.Hash("x",-5,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level5,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level6,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level7,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}

		else if (TotalLevels == 7)
		{
			
			// At N = 7 the container moves to x = -6. level6 goes left, level7 to the centre and
			// level8 right, and levels 1 to 5 are sent off-screen.
			iTween.MoveTo (go, iTween.Hash("x",-6,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level6,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level7,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level8,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level5,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}

		else if (TotalLevels == 8)
		{
			
			// At N = 8 the container moves to x = -7. level7 goes left, level8 to the centre and
			// level9 right, and levels 1 to 6 are sent off-screen.
			iTween.MoveTo (go, iTween.Hash("x",-7,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level7,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level8,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level9,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level5,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}

		else if(TotalLevels == 9)
		{
			
		     // At N = 9 the container moves to x = -8. level8 goes left, level9 to the centre and
		     // level10 right, and levels 1 to 7 are sent off-screen.
		     iTween.MoveTo(go, iTween.Hash("x",-8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.ScaleTo(level8,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level8,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.ScaleTo(level9,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level9,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.ScaleTo(level10,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level10,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level5,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}

		else if(TotalLevels == 10)
		{
			
			// At N = 10 the container moves to x = -9. level9 goes left, level10 to the centre and
			// level11 right, and levels 1 to 8 are sent off-screen.
			iTween.MoveTo(go,iTween.Hash("x",-9,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level9,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level9,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level10,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level11,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level5,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}

		else if(TotalLevels == 11)
		{
			
		     // At N = 11 the container moves to x = -10. level10 goes left, level11 to the centre
		     // and level12 right, and levels 1 to 9 are sent off-screen.
		     iTween.MoveTo(go,iTween.Hash("x",-10,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.ScaleTo(level10,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level10,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.ScaleTo(level11,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level11,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.ScaleTo(level12,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level12,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level5,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		
		}

		else if(TotalLevels == 12)
		{
			
		    // At N = 12 the container moves to x = -11. level11 goes left, level12 to the centre
		    // and level13 right, and levels 1 to 10 are sent off-screen.
		    iTween.MoveTo(go,iTween.Hash("x",-11,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level11,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level11,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level12,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level13,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level5,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}

		else if(TotalLevels == 13)
		{
			
			// At N = 13 the container moves to x = -12. level12 goes left, level13 to the centre
			// and level14 right, and levels 1 to 11 are sent off-screen.
			iTween.MoveTo(go,iTween.Hash("x",-12,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level12,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level12,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level13,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level14,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level14,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level5,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}


		else if(TotalLevels == 14)
		{
			
			// At N = 14 the container moves to x = -13. level13 goes left, level14 to the centre
			// and level15 right, and levels 1 to 12 are sent off-screen.
			iTween.MoveTo(go,iTween.Hash("x",-13,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level13,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level13,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level14,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level14,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			// level15 is the last button, so N = 14 is the highest count with a locked level to
			// preview in the right slot.
			iTween.ScaleTo(level15,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level15,iTween.Hash("x",410,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level5,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level12,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}

		// This is a separate if rather than another else-if. The count equals only one value, so
		// at most one branch runs either way.
		if(TotalLevels == 15)
		{
			
			// At N = 15 the container moves to x = -14, level14 goes left and level15 takes the
			// centre. There is no level16, so nothing moves into the right slot.
			iTween.MoveTo(go,iTween.Hash("x",-14,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level14,iTween.Hash("x",0.8,"y",0.8,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			 iTween.MoveTo(level14,iTween.Hash("x",-450,"y",-120,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level15,iTween.Hash("x",1.3,"y",1.3,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			// level15 gets the same centre position and 1.3 scale as the newest level in every
			// other branch.
			iTween.MoveTo(level15,iTween.Hash("x",5,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));

            // Levels 1 to 13 all go off-screen, the largest set any branch moves. The resulting
            // view holds only the last two buttons.
            iTween.MoveTo(level3,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level2,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level1,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
            iTween.MoveTo(level5,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13,iTween.Hash("x",-2000,"y",-100,"time",0.5f,"delay",0.1f,"islocal",true, "easetype", iTween.EaseType.linear));
		}
	}
}
