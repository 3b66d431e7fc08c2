/*
 * Runs a carousel of fifteen level entries that a next call and a previous call page through,
 * animated with iTween. The local x of the scene object named "Levels" doubles as the page index.
 * At 0, level1 is centred, and each page subtracts 1, so index -k centres level(k+1), down to -14
 * for level15. LvlSelNext and LvlSelPrev read that index and pick the matching branch. The branch
 * tweens Levels one whole step and places the affected entries: the previous one shrunk on the
 * left, the current one enlarged near the centre, the following one shrunk on the right, and far
 * ones parked off to the side. Every tween uses 0.5 s, a 0.1 s delay, local space and linear
 * easing, so each call depends on the previous tween having come to rest on an exact whole number.
 */
using UnityEngine;

/// <summary>
/// Keeps no paging state in its own fields. The current page exists only as the Levels transform's
/// x and as wherever each entry was last tweened. Any other code that moves Levels or these entries
/// changes which branch runs next and what the branches start from.
/// </summary>
public class Btnprevnext : MonoBehaviour {

	/// <summary>
	/// The fifteen entries, set in the Inspector because they are public serialized fields. Both
	/// methods address them by position in this list: at page index -k, level(k+1) is the centred
	/// one. The field order must therefore match the order the levels should appear in, and each
	/// entry must be assigned before a branch that tweens it can run.
	/// </summary>
	public GameObject level1,level2,level3,level4,level5,level6,level7,level8,level9,level10,level11,level12,level13,level14,level15;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Pages forward by one entry. Exact matches on the index 0 to -13 each have a branch, and each
	/// branch moves Levels to the index one lower. Index -14 (level15 centred) has no branch, so
	/// the call does nothing on the last page. Any fractional x, as happens while a tween is still
	/// running, also matches nothing. In branch -k, level(k+1) goes left, level(k+2) goes to the
	/// centre, level(k+3) goes right, and level1 up to level(k) are sent to x -2000.
	/// </summary>
	public void LvlSelNext()
	{
		// Looked up by name on every call. GameObject.Find returns null when no active object is
		// called "Levels", and the transform access on the next lines would then throw.
		GameObject lvlasset =GameObject.Find("Levels"); 
		// Logs on every call, including calls that match no branch, so it shows that the button
		// reached this method but not that anything moved.
		Debug.Log("Levelsprint");
		// An exact float comparison. It only matches once the previous Levels tween has ended
		// exactly on a whole number. During the 0.1 s delay the old value still holds, so a second
		// call in that window matches the same branch again.
		if (lvlasset.transform.localPosition.x == 0) {
			// Logged only when paging forward from the first page.
			Debug.Log("Levels");
			// Moves the index from 0 to -1. The value in localPosition.x changes only as this
			// tween plays, reaching -1 about 0.6 s after the call (0.1 s delay plus 0.5 s time).
			iTween.MoveTo(lvlasset, iTween.Hash("x", -1, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level1 leaves the centre, so it shrinks from the centred scale 1.3 to the side scale
			// 0.8. Only x and y scale are given, so z keeps its value.
			iTween.ScaleTo(level1, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// The left slot on this first page uses x -400. Every later forward branch uses -450
			// for the left slot, so level1 rests 50 units further right than later left entries.
			iTween.MoveTo(level1, iTween.Hash("x", -400, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level2 becomes the centred entry at scale 1.3, the same scale LvlSelPrev gives to
			// whichever entry it centres.
			iTween.ScaleTo(level2, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// The centre slot for forward paging is local (5, -100). LvlSelPrev uses the same spot
			// except when it returns to the first page, where it uses x 60.
			iTween.MoveTo(level2, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level3, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level3 takes the right slot at x 410. LvlSelPrev uses 450 for the same role, so a
			// right-hand entry's resting x depends on which button placed it last.
			iTween.MoveTo(level3, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	else if (lvlasset.transform.localPosition.x == -1) {
			// Index -1 to -2: level2 goes left, level3 is centred, level4 comes in on the right.
			// The block follows the same left/centre/right pattern as the first branch, shifted by
			// one entry.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -2, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		  iTween.ScaleTo(level2, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// From here on the left slot is at (-450, -120). LvlSelPrev puts left entries at y
			// -100, so left-hand entries sit 20 units lower after paging forward than after paging
			// back.
			iTween.MoveTo(level2, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level3, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level3, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level4, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level4 is first shown here. Its start point is wherever the scene or an earlier
			// LvlSelPrev left it, such as x 1800 after paging back.
			iTween.MoveTo(level4, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		
			// level1 was already at 0.8 from the first branch, so this scale tween only matters if
			// something else changed its scale.
			iTween.ScaleTo(level1, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level1 is parked at x -2000, far past the -450 left slot. LvlSelPrev later brings it
			// back from there to -450 when paging back to index -1.
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 


	else if (lvlasset.transform.localPosition.x == -2) {
			// Index -2 to -3, centring level4. Worked through: before the call level3 is centred.
			// After it settles, level3 is at (-450, -120) at 0.8, level4 at (5, -100) at 1.3, and
			// level5 at (410, -100) at 0.8.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level3, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level3, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level4, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level5, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			// Only level2 is parked here, because level1 went to -2000 in the previous branch.
			// Unlike level1 in the branch above, level2 gets no scale tween and keeps the 0.8 it
			// was given when it moved left.
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	else if (lvlasset.transform.localPosition.x == -3) {
			// Index -3 to -4, centring level5. level4 goes left, level5 to the centre and level6
			// to the right. The visible-slot numbers are identical to the previous branch; only
			// the entries shift by one.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -4, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level4, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level5, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level6, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			// From this branch on, every entry below the new left one is sent to -2000, not just
			// the one that just left the screen. Entries already parked there are tweened to the
			// spot they already occupy, so they stay put. The branch therefore also collects any
			// lower entry that LvlSelPrev or other code left elsewhere.
			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level1 to level3 are listed in the order 3, 2, 1. All tweens start together after
			// the same delay, so the order of these calls has no visible effect.
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	else if (lvlasset.transform.localPosition.x == -4) {
			// Index -4 to -5, centring level6. level5 goes left, level6 to the centre and level7
			// to the right. level1 to level4 are parked.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -5, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level5, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level6, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level7, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level4 is the entry that was on the left before this call and now leaves view. It
			// has no scale tween, so it stays at 0.8.
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

		} 

	else if (lvlasset.transform.localPosition.x == -5) {
			// Index -5 to -6, centring level7. level6 goes left, level7 to the centre and level8
			// to the right.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -6, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level6, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level7, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level8, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level5 leaves the left slot here. The parking list now covers level1 to level5.
			iTween.MoveTo(level5, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	else if (lvlasset.transform.localPosition.x == -6) {
			// Index -6 to -7, centring level8. level7 goes left, level8 to the centre and level9
			// to the right.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -7, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level7, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level8, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level9, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// The parking list grows by one entry per branch. In branch -k it holds level1 to
			// level(k), here level1 to level6.
			iTween.MoveTo(level6, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 
	else if (lvlasset.transform.localPosition.x == -7) {
			// Index -7 to -8, centring level9. level8 goes left, level9 to the centre and level10
			// to the right.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level8, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level9, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level10, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level7 joins the parked entries, which are now level1 to level7.
			iTween.MoveTo(level7, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 
	else if (lvlasset.transform.localPosition.x == -8) {
			// Index -8 to -9, centring level10. level9 goes left, level10 to the centre and
			// level11 to the right.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -9, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level9, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level10, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level11, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level8 joins the parked entries at (-2000, -100).
			iTween.MoveTo(level8, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	else if (lvlasset.transform.localPosition.x == -9) {
			// Index -9 to -10, centring level11. level10 goes left, level11 to the centre and
			// level12 to the right.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -10, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level10, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level11, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level12, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level9 joins the parked entries, which are now level1 to level9.
			iTween.MoveTo(level9, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	else if (lvlasset.transform.localPosition.x == -10) {
			// Index -10 to -11, centring level12. level11 goes left, level12 to the centre and
			// level13 to the right.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -11, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level11, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level12, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level13, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level10 joins the parked entries.
			iTween.MoveTo(level10, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	else if (lvlasset.transform.localPosition.x == -11) {
			// Index -11 to -12, centring level13. level12 goes left, level13 to the centre and
			// level14 to the right.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -12, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level12, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level13, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level14, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level14, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level11 joins the parked entries, which are now level1 to level11.
			iTween.MoveTo(level11, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 
	else if (lvlasset.transform.localPosition.x == -12) {
			// Index -12 to -13, centring level14. level13 goes left, level14 to the centre, and
			// level15, the last field, takes the right slot.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -13, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level13, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level14, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level14, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level15, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// This is the last branch with a right-hand entry, because level15 is the final field.
			iTween.MoveTo(level15, iTween.Hash("x", 410, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level12 joins the parked entries.
			iTween.MoveTo(level12, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	else if (lvlasset.transform.localPosition.x == -13) {
			// Index -13 to -14, centring level15. No right-hand entry exists here, so the right
			// slot is left empty. The resulting index -14 has no forward branch, which makes this
			// the last page reachable with LvlSelNext.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -14, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level14, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level14, iTween.Hash("x", -450, "y", -120, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level15, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level15 is centred. Calls made after Levels settles at -14 fall through every branch
			// above and change nothing.
			iTween.MoveTo(level15, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

			iTween.MoveTo(level3, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level13 is parked. Parked entries now run from level1 to level13, leaving only
			// level14 on the left and level15 in the centre.
			iTween.MoveTo(level13, iTween.Hash("x", -2000, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	}

	/// <summary>
	/// Pages back by one entry. Exact matches on the index -1 to -14 each have a branch, and each
	/// branch moves Levels to the index one higher. Index 0 has no branch, so on the first page the
	/// call does nothing. Branch -k brings level(k-1) back from the left or from -2000, centres
	/// level(k), places level(k+1) on the right, and pushes level(k+2) out to x 1800.
	/// </summary>
	public void LvlSelPrev()
	{
		// Same lookup as in LvlSelNext. Both methods read the same object, so the index they see
		// stays shared. Nothing here logs.
		GameObject lvlasset =GameObject.Find("Levels"); 
		// Exact float match, as in LvlSelNext. A call made while Levels is still moving between
		// two whole numbers matches no branch and does nothing.
		if (lvlasset.transform.localPosition.x == -1) {
			// Returns the index from -1 to 0, the first page. This is the state in which
			// LvlSelNext's first branch, the one with the -400 left slot, runs on the next forward
			// call.
			iTween.MoveTo(lvlasset, iTween.Hash("x", 0, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level1, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level1 is centred at x 60 here, unlike the x 5 every other centring tween in both
			// methods uses. The first page therefore shows its centred entry 55 units further
			// right after paging back than any other centred entry.
			iTween.MoveTo(level1, iTween.Hash("x", 60, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level2, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level2 moves to the right slot at x 450, the right-slot value this method uses
			// throughout.
			iTween.MoveTo(level2, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level3, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level3 goes to x 1390, the only branch that uses this value. Every later backward
			// branch pushes its far entry to 1800.
			iTween.MoveTo(level3, iTween.Hash("x", 1390, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 
		
		else if (lvlasset.transform.localPosition.x == -2) {
			// Index -2 to -1, centring level2. Worked through: level1 returns from -2000 to (-450,
			// -100) at 0.8, level2 goes to (5, -100) at 1.3, level3 to (450, -100) at 0.8, and
			// level4 to (1800, -100).
			iTween.MoveTo(lvlasset, iTween.Hash("x", -1, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level1, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level1, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level2, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level3, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level3, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level4 is pushed right to x 1800 without a scale tween, so it keeps the 0.8 it had
			// in the right slot. LvlSelNext later tweens it from 1800 back to 410 when it is
			// needed again.
			iTween.MoveTo(level4, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 
		else if (lvlasset.transform.localPosition.x == -3) {
			// Index -3 to -2, centring level3. level2 comes back from -2000 to the left slot,
			// level3 is centred, level4 goes right and level5 is pushed to 1800.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -2, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level2, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level2, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level3, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level3, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level4, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// Only the entry just past the right slot is pushed out. Entries further right stay
			// where they are, such as level6 still at 1800 after an earlier backward step.
			iTween.MoveTo(level5, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

		else if (lvlasset.transform.localPosition.x == -4) {
			// Index -4 to -3, centring level4. level3 returns to the left, level4 is centred,
			// level5 goes right and level6 is pushed to 1800.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level3, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level3, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level4, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level5, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level6 moves out to x 1800 at whatever scale it had.
			iTween.MoveTo(level6, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

		else if (lvlasset.transform.localPosition.x == -5) {
			// Index -5 to -4, centring level5. level4 returns left, level5 is centred, level6 goes
			// right and level7 is pushed out.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -4, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level4, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level4, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level5, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level6, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

		else if (lvlasset.transform.localPosition.x == -6) {
			// Index -6 to -5, centring level6. level5 returns left, level6 is centred, level7 goes
			// right and level8 is pushed out.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -5, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level5, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level5, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level6, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level7, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

		else if (lvlasset.transform.localPosition.x == -7) {
			// Index -7 to -6, centring level7. level6 returns left, level7 is centred, level8 goes
			// right and level9 is pushed out.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -6, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level6, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level6, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level7, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level8, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

		else if (lvlasset.transform.localPosition.x == -8) {
			// Index -8 to -7, centring level8. level7 returns left, level8 is centred, level9 goes
			// right and level10 is pushed out.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -7, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level7, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level7, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level8, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level9, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 


		else if (lvlasset.transform.localPosition.x == -9) {
			// Index -9 to -8, centring level9. level8 returns left, level9 is centred, level10
			// goes right and level11 is pushed out.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level8, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level8, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level9, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level10, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

		else if (lvlasset.transform.localPosition.x == -10) {
			// Index -10 to -9, centring level10. level9 returns left, level10 is centred, level11
			// goes right and level12 is pushed out.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -9, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level9, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level9, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level10, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level11, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

		else if (lvlasset.transform.localPosition.x == -11) {
			// Index -11 to -10, centring level11. level10 returns left, level11 is centred,
			// level12 goes right and level13 is pushed out.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -10, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level10, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level10, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level11, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level12, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 
		else if (lvlasset.transform.localPosition.x == -12) {
			// Index -12 to -11, centring level12. level11 returns left, level12 is centred,
			// level13 goes right and level14 is pushed out.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -11, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level11, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level11, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level12, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level13, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level14, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

		else if (lvlasset.transform.localPosition.x == -13) {
			// Index -13 to -12, centring level13. level12 returns left, level13 is centred,
			// level14 goes right and level15 is pushed out.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -12, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level12, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level12, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level13, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level14, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level14, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level15 is pushed to 1800. The next forward call from index -12 brings it back to x
			// 410 at 0.8.
			iTween.MoveTo(level15, iTween.Hash("x", 1800, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 
		else if (lvlasset.transform.localPosition.x == -14) {
			// Index -14 to -13, the step back from the last page. level13 returns from -2000 to
			// the left slot, level14 is centred and level15 moves right.
			iTween.MoveTo(lvlasset, iTween.Hash("x", -13, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level13, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level13, iTween.Hash("x", -450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level14, iTween.Hash("x", 1.3, "y", 1.3, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(level14, iTween.Hash("x", 5, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			iTween.ScaleTo(level15, iTween.Hash("x", 0.8, "y", 0.8, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
			// level15 is the last field, so no further entry exists to push out to 1800 and this
			// branch has no fourth tween.
			iTween.MoveTo(level15, iTween.Hash("x", 450, "y", -100, "time", 0.5f, "delay", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		} 

	}
}
