/*
 * Runs the theme selection screen. Each time the screen is enabled it hides the background and the
 * city indicator, shows the stored point total, bumps a stored counter, and slides the title and
 * buttons in with staggered iTween moves. When the entry stagger ends, disableTouch clears the
 * global animation flag. It then either shows the city indicator or, once the total reaches
 * unlockLimit, records every theme as enabled. Escape, when no pop-up is open, rotates the menu
 * camera back and starts ExitAnimation. Its last tween calls OnExitAnimationComplete, which
 * returns to the menu page and deactivates this object, so the next activation replays OnEnable.
 */
using UnityEngine;

public class ThemeSelectionHandler : MonoBehaviour {

	private static ThemeSelectionHandler _instance;
	
	[SerializeField]
	private GameObject mg_VillageThemeBtn;

	
	[SerializeField]
	private GameObject mg_CityThemeBtn;
	

	[SerializeField]
	private GameObject mg_ThemeBackBtn;
	
	
	[SerializeField]
	private GameObject mg_BG;
	

	[SerializeField]
	private GameObject mg_Title;

	
	[SerializeField]
	private GameObject mg_AvaliablePoints;


	[SerializeField]
	private GameObject mg_CityIndicator;

	public GameObject storeBtn;

	/// <summary>
	/// Counter read from and written back to PlayerPrefs under "tSelectionIndex"; see
	/// RequestToBuyAllThemes.
	/// </summary>
	private int tSelectionIndex;
	/// <summary>
	/// Point total at or above which disableTouch records all themes as enabled; it is compared
	/// against the stored integer total.
	/// </summary>
	private float unlockLimit = 10000f;
	/// <summary>
	/// Running stagger offset in seconds; each animation method resets it before use.
	/// </summary>
	private float delay = 1f;	

	/// <summary>
	/// Finds the component in the scene on first access and caches it. FindObjectOfType ignores
	/// inactive objects, so a first access while this screen is inactive returns null.
	/// </summary>
	public static ThemeSelectionHandler Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = GameObject.FindObjectOfType<ThemeSelectionHandler>();
			}
			return _instance;
		}
	}

	void OnEnable()
	{
		// Clears the background at once, before EntryAnimation fades it in.
		iTween.FadeTo(mg_BG,iTween.Hash("a", 0.0f,
		                                "time", 0.01f,
		                                "delay", 0f,
		                                "easetype", iTween.EaseType.linear));
		// Kept hidden until disableTouch decides, after the entry stagger, whether it should show.
		mg_CityIndicator.SetActive (false);
		EntryAnimation ();
		mg_AvaliablePoints.GetComponent<GUIText>().text = PlayerPrefs.GetInt (GlobalVariables.g_sTotalPointsScored).ToString();
		// Each enable adds one to the stored counter, e.g. 3 becomes 4; a missing key reads as 0,
		// so the first visit yields 1.
		tSelectionIndex = PlayerPrefs.GetInt ("tSelectionIndex");
		tSelectionIndex++;
		RequestToBuyAllThemes (tSelectionIndex);
	}

	/// <summary>
	/// Writes the counter back only while fewer than g_iTotalThemes themes are enabled; once all
	/// are enabled, the stored value stays at its last count.
	/// </summary>
	void RequestToBuyAllThemes(int _tSelectionIndex)
	{
		if (PlayerPrefs.GetInt (GlobalVariables.g_sEnabledTheme) == GlobalVariables.g_iTotalThemes)
		{
			return;
		}
		else
		{
			PlayerPrefs.SetInt("tSelectionIndex", _tSelectionIndex);
		}


	}
	void Update()
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			// Escape is ignored while a pop-up is open, so the back action cannot run beneath it.
			if(GoatMenuHandler.Instance.isPopUpEnable == false)
			{
				GoatMenuHandler.Instance._sbuttonClicked = "ThemeSelectionBackButton";
				// The camera turns toward the Menu page while the screen slides out; the page
				// switch itself waits for OnExitAnimationComplete.
				MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0,-30,0),eCURRENTPAGE.Menu);
				ExitAnimation();
			}
		}
	}

	
	void EntryAnimation()
	{
		// Stagger: the title starts at 0.1 s, the background at 0.25 s, then the village, city and
		// back buttons at 0.35, 0.45 and 0.55 s, each tween lasting 0.35 s. Positions are
		// screen-relative, from 0 to 1.
		delay = 0.25f;
		
		iTween.MoveTo (mg_Title,iTween.Hash("position", new Vector3(0.08f,0.84f,0.0f),
		                                    "time", 0.35f,
		                                    "delay", 0.1f,
		                                    "easetype", iTween.EaseType.easeOutBack));
		
		iTween.FadeTo(mg_BG,iTween.Hash("a", 1.0f,
		                                "time", 0.35f,
		                                "delay", delay,
		                                "easetype", iTween.EaseType.linear));
		
		delay += 0.1f;
		
		iTween.MoveTo (mg_VillageThemeBtn,iTween.Hash("position", new Vector3(0.1f,0.34f,0.0f),
		                                 "time", 0.35f,
		                              	 "delay", delay,
		                                 "easetype", iTween.EaseType.easeOutBack));
		delay += 0.1f;
		
		iTween.MoveTo (mg_CityThemeBtn,iTween.Hash("position", new Vector3(0.52f,0.34f,0.0f),
		                                 "time", 0.35f,
		                                 "delay", delay,
		                                 "easetype", iTween.EaseType.easeOutBack));
		delay += 0.1f;

		iTween.MoveTo (mg_ThemeBackBtn, iTween.Hash("position", new Vector3(0.02f , 0.03f,0), 
		                                  "time",0.35f,
		                                  "delay",delay,
		                                  "easetype", iTween.EaseType.easeOutBack));
		
		// Set for the length of the entry stagger. disableTouch clears it at delay, about 0.55 s,
		// which is when the back button's move starts rather than when it ends.
		GlobalVariables.g_bIsAnimationAvaliable = true;
		
		Invoke ("disableTouch", delay);
		
	}
	
	void disableTouch()
	{
		GlobalVariables.g_bIsAnimationAvaliable = false;
		// Both branches apply only while some theme is still locked. Below unlockLimit the city
		// indicator appears; at or above it, e.g. 12000 points, the enabled count is set to
		// g_iTotalThemes, so later checks treat all themes as enabled.
		if (PlayerPrefs.GetInt (GlobalVariables.g_sEnabledTheme) < GlobalVariables.g_iTotalThemes && PlayerPrefs.GetInt (GlobalVariables.g_sTotalPointsScored) < unlockLimit) {
			mg_CityIndicator.SetActive (true);
		} else if(PlayerPrefs.GetInt (GlobalVariables.g_sEnabledTheme) < GlobalVariables.g_iTotalThemes && PlayerPrefs.GetInt (GlobalVariables.g_sTotalPointsScored) >= unlockLimit){
			PlayerPrefs.SetInt(GlobalVariables.g_sEnabledTheme,GlobalVariables.g_iTotalThemes);
		}
	}
	
	public void ExitAnimation()
	{
		// Reverse stagger toward off-screen positions: the background fades at 0 s, the back
		// button leaves at 0.1 s, the city button at 0.2 s, and the village button and title both
		// at 0.3 s.
		delay = 0;
		mg_CityIndicator.SetActive (false);
		GlobalVariables.g_bIsAnimationAvaliable = true;
		iTween.FadeTo(mg_BG,iTween.Hash("a", 0.0f,
		                                "time", 0.35f,
		                                "delay", delay,
		                                "easetype", iTween.EaseType.linear));
		delay += 0.1f;		
		
		iTween.MoveTo (mg_ThemeBackBtn, iTween.Hash("position", new Vector3(0.02f, 1.1f, 0.0f), 
		                                            "time",0.35f,
		                                            "delay",delay,
		                                            "easetype", iTween.EaseType.easeInBack));

		delay += 0.1f;
		
		iTween.MoveTo (mg_CityThemeBtn,iTween.Hash("position", new Vector3(0.52f, -0.42f, 0.0f),
		                                             "time", 0.35f,
		                                             "delay", delay,
		                                             "easetype", iTween.EaseType.easeInBack));
		delay += 0.1f;
		
		// Only this tween carries the completion callback. It ends at about 0.65 s, together with
		// the title's move, so the screen is fully gone when the menu page is shown.
		iTween.MoveTo (mg_VillageThemeBtn,iTween.Hash("position", new Vector3(0.1f, -0.42f, 0.0f),
		                                               "time", 0.35f,
		                                               "delay", delay,
		                                               "easetype", iTween.EaseType.easeInBack,
		                                              "oncomplete","OnExitAnimationComplete",
		                                              "oncompletetarget",gameObject));

		iTween.MoveTo (mg_Title,iTween.Hash("position", new Vector3(0.32f, 1.25f, 0.0f),
		                                    "time", 0.35f,
		                                    "delay", delay,
		                                    "easetype", iTween.EaseType.easeInBack));
	}
	
	/// <summary>
	/// Deactivating the object here means the next activation runs OnEnable again, resetting the
	/// background and replaying the entry animation.
	/// </summary>
	public void OnExitAnimationComplete()
	{
		GoatMenuHandler.Instance.moveToMenuPage();
		gameObject.SetActive (false);
	}
}
