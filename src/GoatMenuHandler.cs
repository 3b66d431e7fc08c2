/*
 * Runs a Unity main menu that reads taps or clicks, hit-tests GUITexture buttons and walks the
 * player through the pages menu, theme, mode, goat selection, store and settings before loading a
 * level. Each accepted tap records a button key in _sbuttonClicked and starts a
 * ButtonScalingAnimation with this object; ButtonClickAnimationComplete then switches on that key
 * to turn the camera through MenuPageCameraScript and play the current page's ExitAnimation. The
 * public page callbacks switch on the same keys, or on the return key in _pbuttonClicked, to
 * activate the next page's handler object and set mCurrentPage. Coins, the free-roam unlock and
 * unlocked goat counts are kept in PlayerPrefs, and the chosen theme, mode and goat go to
 * GlobalVariables.
 */
using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GoatMenuHandler : MonoBehaviour 
{
	#region Globals
    /// <summary>
    /// Filled on first use of Instance and kept afterwards.
    /// </summary>
    private static GoatMenuHandler _instance;

	/// <summary>
	/// Key of the last accepted button. The keys are compared as exact strings across several
	/// switches, so a renamed key has to be changed at every place it appears.
	/// </summary>
	[HideInInspector]
	public string _sbuttonClicked = string.Empty;
	/// <summary>
	/// Key naming the page to return to after the store closes. It is read by moveToPreviousPage,
	/// moveToThemeSelectionPage and the store-close camera turn.
	/// </summary>
	[HideInInspector]
	public string _pbuttonClicked = string.Empty;
	/// <summary>
	/// Static, so it survives a scene reload. While true, GoatMenuScene opens the theme page
	/// directly; moveToThemeSelectionPage clears it.
	/// </summary>
	public static bool isRetryPress;

	/// <summary>
	/// True for the first five seconds after GoatMenuScene, or until a menu-area tap skips the
	/// intro. InputHandler uses it to accept taps even while the animation flag is raised.
	/// </summary>
	private bool IsStartAniamtion = true;
	/// <summary>
	/// When set in the editor, Start wipes every PlayerPrefs key, so the next GoatMenuScene seeds
	/// first-run values again.
	/// </summary>
	public bool isDatabaseReset;
	/// <summary>
	/// One-based goat index. SetSelectedGoatId keeps it between 1 and
	/// GlobalVariables.g_iTotalGoatCharacters.
	/// </summary>
	public int mi_SelectedGoatID = 1;
	/// <summary>
	/// Decides which store button is hit-tested and what a tap outside every button does.
	/// </summary>
	public eCURRENTPAGE mCurrentPage;
	
	[SerializeField] Texture[] mArr_GoatNameTexture;
	[SerializeField] GameObject mg_MenuPagePos;
	[SerializeField] GameObject mg_MenuPage_PlayButton;
	[SerializeField] GameObject mg_MenuPage_StoreButton;
	[SerializeField] GameObject mg_MenuPage_MoreGames;
	[SerializeField] GameObject mg_MenuPage_CharacterSelectionButton;
	[SerializeField] GameObject mg_NextButton;
	[SerializeField] GameObject mg_PrevButton;
	[SerializeField] GameObject mg_CharacterSelection_BackButton;
	[SerializeField] GameObject mg_VillageThemeButton;
	[SerializeField] GameObject mg_CityThemeButton;
	[SerializeField] GameObject mg_ThemeBackButton;
	[SerializeField] GameObject mg_FreeRoamButton;
	[SerializeField] GameObject mg_TimeTrailButton;
	[SerializeField] GameObject mg_ModeSelectionCloseButton;
	[SerializeField] GameObject mg_StoreCloseButton;
	[SerializeField] GameObject mg_StoreMoregames;
	[SerializeField] GameObject mg_SettingsCloseButton;
	[SerializeField] GameObject mg_SettingsMoreGames;
	[SerializeField] GameObject mg_SettingsPromo;
	
	//Handlers ref
	[SerializeField][Space(50)] GameObject mg_MenuButtonsHandler;
	[SerializeField] GameObject mg_GoatSelectionHandler;
	[SerializeField] GameObject mg_ThemeSelectionHandler;
	[SerializeField] GameObject mg_ModeSeletionHandler;
	[SerializeField] GameObject mg_StorePageHandler;
	[SerializeField] GameObject mg_SetitngsPageHandler;

	[SerializeField] int mi_TotalCoins;
	[HideInInspector]
	public int FreeModePurchased;
	/// <summary>
	/// While true, InputHandler ignores every tap.
	/// </summary>
	public bool isPopUpEnable;
	/// <summary>
	/// Reset to false on each GoatMenuScene. A tap on the goat area only starts the game while it
	/// is true.
	/// </summary>
	public bool isGoatSelectionEnable;
	#endregion
	
	#region Getter/Setter
	/// <summary>
	/// Searches the scene on each access until a GoatMenuHandler is found, so it returns null while
	/// none exists.
	/// </summary>
	public static GoatMenuHandler Instance
    {
        get
        {
            if(_instance == null)
            {
                _instance = FindObjectOfType<GoatMenuHandler>();
            }
            return _instance;
        }
    }
    #endregion
    
    #region Application Functions/Update Calls
	// Use this for initialization
	void Start () 
	{
		// Only in the editor, and only when the inspector flag is set.
		if(Application.isEditor && isDatabaseReset)
		{
			PlayerPrefs.DeleteAll();
		}

		//Going to directly the main Scene after Loading
		if(!GameManager.Instance.isLoadingPageEnable)
		{
			// When the loading page is disabled the menu is entered right away; otherwise Start
			// does not enter it.
			GoatMenuScene();
		}

		//DisableLight Looping
		if(LoadingPage.Instance)
		{
			LoadingPage.Instance.DisableDirectionLight();
		}
	}

	/// <summary>
	/// Set the mandatory Player pref
	/// </summary>
	void SetDefaultPlayerPref()
	{
		// GetInt returns 0 for a missing key, so this block runs only until "IsPlayerPrefs" is
		// written as 1. The enabled-goat count starts at 1, so only goat 1 passes the lock check
		// in ChangeScene.
		if(PlayerPrefs.GetInt("IsPlayerPrefs") == 0)
		{
			PlayerPrefs.SetInt("tutorialIndex", 0);
			PlayerPrefs.SetInt(GlobalVariables.g_sTotalPointsScored, 0);
			PlayerPrefs.SetInt(GlobalVariables.g_sEnabledGoat,1);
			PlayerPrefs.SetInt("gSelectionIndex",0);
			PlayerPrefs.SetInt("tSelectionIndex",0);
			PlayerPrefs.SetInt("FreeModePurchased",0);
			PlayerPrefs.SetInt("IsPlayerPrefs", 1);
		}
		// Runs on every entry, not only the first, so FreeModePurchased always reflects the saved
		// value.
		GetPlayerPref();		
	}

	/// <summary>
	/// Gets the player pref.
	/// </summary>
	void GetPlayerPref()
	{
		FreeModePurchased = PlayerPrefs.GetInt("FreeModePurchased");
		isGoatSelectionEnable = false;
	}
	
	// Go to Main Menu
	public void GoatMenuScene()
	{
		// Prefs are loaded first because the Update tint and the free-roam tap read
		// FreeModePurchased.
		SetDefaultPlayerPref();
		MenuPageCameraScript.mInstance.RequestToCameraMovement();

		if(isRetryPress)
		{
			// A retry skips the menu buttons: the camera turns +30 toward the theme page and the
			// theme page opens at once.
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, 30, 0), eCURRENTPAGE.Theme);
			moveToThemeSelectionPage();
		}
		else 
		{
			mg_MenuButtonsHandler.SetActive(true);
		}

		// Ends the intro window; after five seconds taps are blocked again whenever the animation
		// flag is up.
		Invoke("disableStartAniamtion",5);
	}

	void disableStartAniamtion()
	{
		IsStartAniamtion = false;
	}

	void Update () 
	{
		// Only the first touch is read, and only in its Began phase. The mouse branch runs only
		// when no touch is present.
		if (Input.touchCount > 0)
		{
			Touch touch = Input.touches[0];
			switch(touch.phase)
			{
			case TouchPhase.Began:
				InputHandler(touch.position);
				break;
			}
		}
		else if(Input.GetMouseButtonDown(0))
		{
			InputHandler(Input.mousePosition);
		}

		// Runs every frame: the free-roam button is drawn at alpha 0.3 while locked and 0.8 once
		// bought.
		if(FreeModePurchased == 0)
		{
			mg_FreeRoamButton.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.3f);
		}
		else
		{
			mg_FreeRoamButton.GetComponent<GUITexture>().color = new Color(0.5f,0.5f,0.5f,0.8f);
		}
	}
	#endregion
	
	#region Functions
	//First it has to check weather theres any component in it or no if in case no component it has to add and call the component function
	void OnButtonClick(GameObject btnClick)
	{
		if(!btnClick.GetComponent<ButtonScalingAnimation>())
		{
			btnClick.AddComponent<ButtonScalingAnimation>();
		}
		btnClick.GetComponent<ButtonScalingAnimation>().OnButtonClick();
	}

	/// <summary>
	/// Records the return page and plays the exit animation of the page the store was opened from.
	/// The camera turn starts at once, and the store page is activated only after the wait, 0.9
	/// seconds from InputHandler.
	/// </summary>
	IEnumerator CallStorePage(float wait, eCURRENTPAGE cPage)
	{
		switch(cPage)
		{
		case eCURRENTPAGE.Theme:
				// store button
				_sbuttonClicked = "StoreButton";
				// this will be takbb into account that wot page to go back if he press back btn during any ratation and store page appear >
				_pbuttonClicked = "ThemeSelectionBackButton";
				ThemeSelectionHandler.Instance.ExitAnimation();
			break;
			case eCURRENTPAGE.GoatSelection:
				_sbuttonClicked = "StoreButton";
				// this will be takbb into account that wot page to go back if he press back btn during any ratation and store page appear >
				_pbuttonClicked = "GoatSelectionBackBtn";
				GoatSelectionHandler.Instance.ExitAnimation();
			break;
		}

		MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, 30, 0), eCURRENTPAGE.Store);
		yield return new WaitForSeconds(wait);

		MoveToStorePage();
	}
	
	/// <summary>
	/// Public entry so other objects can open the store with their own delay and source page.
	/// </summary>
	public void SetToStorePage(float wait, eCURRENTPAGE cPage)
	{
		StartCoroutine(CallStorePage(wait, cPage));
	}
	
	/// <summary>
	/// Buys free roam only when the saved coin total covers the price; otherwise nothing changes.
	/// For example, 3000 coins and a price of 2500 leave 500, set FreeModePurchased to 1, hide the
	/// lock and play the free-roam click, so the purchase goes straight into FREE_ROAM mode.
	/// </summary>
	void RequestToPurchased(int tCoins)
	{
		if(PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored) >= tCoins)
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "Free_RoamButton";
			if(!mg_FreeRoamButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_FreeRoamButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_FreeRoamButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
			ModeSelectionHandler.Instance.mg_FreeModeLock.gameObject.SetActive(false);
			//Minus TotalCoins value
			PlayerPrefs.SetInt(GlobalVariables.g_sTotalPointsScored, PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored) - tCoins);
			FreeModePurchased = 1;
			PlayerPrefs.SetInt("FreeModePurchased", FreeModePurchased);
		}
	}
	
	/// <summary>
	/// Buttons are tested in a fixed order and only the first hit acts. Most hits just store a key
	/// and start the scaling animation; the real page change waits for
	/// ButtonClickAnimationComplete.
	/// </summary>
	void InputHandler(Vector3 pos)
	{
		// Taps are dropped while a goat-change animation runs or a pop-up is open, except in the
		// first five seconds, when a tap on the menu area may still skip the intro.
		// SetSelectedGoatId raises the animation flag, so input stays blocked until it is cleared.
		if((GlobalVariables.g_bIsAnimationAvaliable && !IsStartAniamtion) || Instance.isPopUpEnable)
			return ;
		
		//Collision for MenuPage
		if(mg_MenuPage_PlayButton.GetComponent<GUITexture>().GetScreenRect(Camera.main).Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			
			_sbuttonClicked = "MenuPagePlayButton";
			// Add Animation On Clicked
			if(!mg_MenuPage_PlayButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_MenuPage_PlayButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_MenuPage_PlayButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
		}
		else if(mg_MenuPage_StoreButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			
			SoundHandler.Instance.PlayButtonClick();
			
			_sbuttonClicked = "StoreButton";
			// this will be takbb into account that wot page to go back if he press back btn during any ratation and store page appear 
			_pbuttonClicked = "MenuPagePlayButton" ;
			// Add Animation On Clicked
			if(!mg_MenuPage_StoreButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_MenuPage_StoreButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_MenuPage_StoreButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
		}
		else if(mg_MenuPage_MoreGames.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			MoreGames();
		}
		// For Goat Selection Page
		else if(mg_PrevButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "MoveToPrevGoat";
			if(!mg_PrevButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_PrevButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_PrevButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
		}
		else if(mg_NextButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "MoveToNextGoat";

			if(!mg_NextButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_NextButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_NextButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
		}
		else if(mg_CharacterSelection_BackButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "GoatSelectionBackBtn";
			if(!mg_CharacterSelection_BackButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_CharacterSelection_BackButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_CharacterSelection_BackButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
		}
		else if(mg_VillageThemeButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "VillageThemeButton";
			if(!mg_VillageThemeButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_VillageThemeButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_VillageThemeButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
		}
		else if(mg_CityThemeButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "CityThemeButton";
			if(!mg_CityThemeButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_CityThemeButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_CityThemeButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
		}
		else if(mg_ThemeBackButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "ThemeSelectionBackButton";
			if(!mg_ThemeBackButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_ThemeBackButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_ThemeBackButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);	
		}
		//Store Button
		else if((mCurrentPage == eCURRENTPAGE.Theme) && ThemeSelectionHandler.Instance && ThemeSelectionHandler.Instance.storeBtn.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			
			SetToStorePage(0.9f, eCURRENTPAGE.Theme);
		}
		else if((mCurrentPage == eCURRENTPAGE.GoatSelection) && GoatSelectionHandler.Instance && GoatSelectionHandler.Instance.storeBtn.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			
			SetToStorePage(0.9f, eCURRENTPAGE.GoatSelection);
		}
		else if(mg_FreeRoamButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			// 0 tries a 2500-coin purchase, 1 selects the mode, and any other value does nothing.
			switch(FreeModePurchased)
			{
			case 0:
				SoundHandler.Instance.PlayButtonClick();
				RequestToPurchased(2500);
				break;

			case 1:
				SoundHandler.Instance.PlayButtonClick();
				
				_sbuttonClicked = "Free_RoamButton";
				if(!mg_FreeRoamButton.GetComponent<ButtonScalingAnimation>())
				{
					mg_FreeRoamButton.AddComponent<ButtonScalingAnimation>();
				}
				mg_FreeRoamButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);
				break;
			}
		}
		else if(mg_TimeTrailButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			
			_sbuttonClicked = "Time_TrialButton";
			if(!mg_TimeTrailButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_TimeTrailButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_TimeTrailButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);	
		}
		else if(mg_ModeSelectionCloseButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "ModeCloseButton";
			if(!mg_ModeSelectionCloseButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_ModeSelectionCloseButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_ModeSelectionCloseButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);	
		}
		else if(mg_StoreCloseButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "StorePageClsoe";
			if(!mg_StoreCloseButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_StoreCloseButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_StoreCloseButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);	
		}
		else if(mg_StoreMoregames.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			MoreGames();
		}
		else if(mg_SettingsCloseButton.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			_sbuttonClicked = "SettingsPageClose";
			if(!mg_SettingsCloseButton.GetComponent<ButtonScalingAnimation>())
			{
				mg_SettingsCloseButton.AddComponent<ButtonScalingAnimation>();
			}
			mg_SettingsCloseButton.GetComponent<ButtonScalingAnimation>().OnButtonClick(this.gameObject);	
		}
		else if(mg_SettingsMoreGames.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
			MoreGames();
		}
		else if(mg_SettingsPromo.GetComponent<GUITexture>().GetScreenRect().Contains(pos))
		{
			SoundHandler.Instance.PlayButtonClick();
		}
		// For Goat Selection Screen
		else if(mCurrentPage == eCURRENTPAGE.GoatSelection	 && !isPopUpEnable && isGoatSelectionEnable)
		{
			SoundHandler.Instance.PlayButtonClick();
			if (pos.x > Screen.width/5 && pos.x < Screen.width/1.5f && pos.y > Screen.height/6 && pos.y < Screen.height/1.25f)
			{
				ChangeScene();
			}
		}
		else if(mCurrentPage == eCURRENTPAGE.Menu)
		{
			SoundHandler.Instance.PlayButtonClick();
			if (pos.x > Screen.width/8  && pos.x < Screen.width/1.25f && pos.y > Screen.height/8 && pos.y < Screen.height/1.25f)
			{
				stopItweenForMenu();
			}
		}
	}

	/// <summary>
	/// Acts once, during the intro only. The camera tween is destroyed immediately so it cannot
	/// move the camera after the snap to the menu pose marker, and the menu buttons then reset
	/// their own tweens.
	/// </summary>
	void stopItweenForMenu()
	{
		if(IsStartAniamtion)
		{
			IsStartAniamtion = false;
			if (Camera.main.gameObject.GetComponent<iTween>()){
				DestroyImmediate(Camera.main.gameObject.GetComponent<iTween>());
				Camera.main.gameObject.transform.position = mg_MenuPagePos.transform.position;
				Camera.main.gameObject.transform.rotation = mg_MenuPagePos.transform.rotation;
			}
			mg_MenuButtonsHandler.GetComponent<MenuButtonsHandler>().removeItweenAndResetWithNew();
		}
	}

	//Get Button CallBackFrom the MenuButtonHandler
	public void ButtonClickAnimationComplete()
	{
		switch(_sbuttonClicked)
		{
		case "MenuPagePlayButton":
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, 30, 0), eCURRENTPAGE.Theme);
			mg_MenuButtonsHandler.GetComponent<MenuButtonsHandler>().AnimateButtonAndDisable();
			break;
		case "SettingsButton":
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, 30, 0), eCURRENTPAGE.Settings);
			mg_MenuButtonsHandler.GetComponent<MenuButtonsHandler>().AnimateButtonAndDisable();
			break;
		case "StoreButton":
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, 30, 0), eCURRENTPAGE.Store);
			mg_MenuButtonsHandler.GetComponent<MenuButtonsHandler>().AnimateButtonAndDisable();
			break;
		case "CharacterSelectionButton":
			break;
		case "MoveToPrevGoat":
			SetSelectedGoatId(mi_SelectedGoatID - 1);
			break;
		case "MoveToNextGoat":
			SetSelectedGoatId(mi_SelectedGoatID + 1);
			break;
		case "GoatSelectionBackBtn":
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, -30, 0), eCURRENTPAGE.Theme);
			mg_GoatSelectionHandler.GetComponent<GoatSelectionHandler>().ExitAnimation();
			break;
		case "CityThemeButton":
			// City opens only once the enabled-theme count reaches the total; otherwise the tap
			// only logs and the page stays.
			if(PlayerPrefs.GetInt(GlobalVariables.g_sEnabledTheme) < GlobalVariables.g_iTotalThemes)
			{
				Debug.Log("City Theme Not enabled");
			}
			else
			{
				OnThemeSelection(eGAME_THEME.CITY);
			}
			break;
		case "VillageThemeButton":
			OnThemeSelection(eGAME_THEME.VILLAGE);
			break;
		case "ThemeSelectionBackButton":
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, -30, 0), eCURRENTPAGE.Menu);
			mg_ThemeSelectionHandler.GetComponent<ThemeSelectionHandler>().ExitAnimation();
			break;
		case "Free_RoamButton":
			OnModeSelection(eGAMEPLAY_MODE.FREE_ROAM);
			break;
		case "Time_TrialButton":
			Debug.Log("time");
			OnModeSelection(eGAMEPLAY_MODE.TIMETRAIL);
			break;
		case "ModeCloseButton":
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, -30, 0), eCURRENTPAGE.Theme);
			mg_ModeSeletionHandler.GetComponent<ModeSelectionHandler>().ExitAnimation();
			break;
		case "StorePageClsoe":
			// Only a store opened from the theme page turns the camera back to Theme; every other
			// return key, including the goat-selection one, passes Menu.
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, -30, 0), _pbuttonClicked == "ThemeSelectionBackButton" ? eCURRENTPAGE.Theme : eCURRENTPAGE.Menu);
			mg_StorePageHandler.GetComponent<StorePageHandler>().ExitAnimation();
			break;
		case "SettingsPageClose":
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, -30, 0), eCURRENTPAGE.Menu);
			mg_SetitngsPageHandler.GetComponent<SettingsPageHandler>().ExitAniamtion();
			break;
		}
	}
	
	/// <summary>
	/// Stores the theme before the exit animation; moveToMenuPage later maps the theme keys to the
	/// mode page.
	/// </summary>
	void OnThemeSelection(eGAME_THEME _theme)
	{
		GlobalVariables.mGameTheme = _theme;
		
		MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, 30, 0), eCURRENTPAGE.Mode);
		mg_ThemeSelectionHandler.GetComponent<ThemeSelectionHandler>().ExitAnimation();
	}
	
	/// <summary>
	/// A mode choice ends with a non-close key, so ModeSelectionCloseCallBack opens goat selection.
	/// </summary>
	void OnModeSelection(eGAMEPLAY_MODE _mode)
	{
		MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, -30, 0), eCURRENTPAGE.GoatSelection);

		GlobalVariables.mGamePlayMode = _mode;
		mg_ModeSeletionHandler.GetComponent<ModeSelectionHandler>().ExitAnimation();
	}
	
	/// <summary>
	/// Village with free roam gives "Village_ThemeFreeMode", Village with any other mode gives
	/// "Village_Theme", and any other theme gives "City_Theme" whatever the mode. The name is
	/// stored before the lock check, so a locked goat still changes it.
	/// </summary>
	void ChangeScene()
	{
		if(GlobalVariables.mGameTheme == eGAME_THEME.VILLAGE)
		{
			if(GlobalVariables.mGamePlayMode == eGAMEPLAY_MODE.FREE_ROAM)
			{
				GlobalVariables.g_sSceneToBeLoaded = "Village_ThemeFreeMode";
			}
			else
			{
				GlobalVariables.g_sSceneToBeLoaded = "Village_Theme";
			}
		}
		else
		{
			GlobalVariables.g_sSceneToBeLoaded = "City_Theme";
		}
		Debug.Log(mi_SelectedGoatID+">>>>>"+PlayerPrefs.GetInt(GlobalVariables.g_sEnabledGoat));
		// A locked goat blocks loading: with 2 goats enabled and goat 3 selected, the method
		// returns here.
		if(mi_SelectedGoatID > PlayerPrefs.GetInt(GlobalVariables.g_sEnabledGoat))
		{
			return;
		}
		GlobalVariables.g_iCurrentGoatSelected = mi_SelectedGoatID;
		Application.LoadLevel("LoadingScene");
	}
	
	/// <summary>
	/// The index is set to 1 first, so SetSelectedGoatId(1) sees no change and skips the camera
	/// move but still raises the animation flag.
	/// </summary>
	public void moveToGoatSelectionPage()
	{
		mi_SelectedGoatID = 1;
		SetSelectedGoatId(1);
		mCurrentPage = eCURRENTPAGE.GoatSelection;
		mg_GoatSelectionHandler.SetActive(true);
	}
	
	/// <summary>
	/// Routes after the menu buttons close; a retry also goes to the theme page whatever the key
	/// is.
	/// </summary>
	public void MenuPageCloseCallBack()
	{
		if(_sbuttonClicked == "MenuPagePlayButton" || isRetryPress == true)
		{
			moveToThemeSelectionPage();
		}
		else if(_sbuttonClicked == "StoreButton")
		{
			MoveToStorePage();
		}
		else if(_sbuttonClicked == "SettingsButton")
		{
			MoveToSettingsPage();
		}
		else
		{
			Debug.Log("wrong Selection");
		}
	}

	/// <summary>
	/// The close button returns to the theme page; any other key, that is a chosen mode, opens goat
	/// selection.
	/// </summary>
	public void ModeSelectionCloseCallBack()
	{
		if(_sbuttonClicked == "ModeCloseButton")
		{
			moveToThemeSelectionPage();
		}
		else
		{
			moveToGoatSelectionPage();
		}
	}
	
	/// <summary>
	/// Does nothing while the return key names goat selection, so leaving a store opened from goat
	/// selection cannot reopen the theme page. Only the taken branch clears isRetryPress.
	/// </summary>
	public void moveToThemeSelectionPage()
	{
		if(_pbuttonClicked != "GoatSelectionBackBtn")
		{
			isRetryPress = false;
			
			mg_ThemeSelectionHandler.SetActive(true);
			mCurrentPage = eCURRENTPAGE.Theme;
		}
	}

	void moveToModeSelectionPage()
	{
		mCurrentPage = eCURRENTPAGE.Mode;
		mg_ModeSeletionHandler.SetActive(true);
	}
	
	/// <summary>
	/// The three close keys return to the menu, the two theme keys open the mode page, and any
	/// other key does nothing.
	/// </summary>
	public void moveToMenuPage()
	{
		switch(_sbuttonClicked)
		{
		case "ThemeSelectionBackButton":
		case "StorePageClsoe":
		case "SettingsPageClose":
			mCurrentPage = eCURRENTPAGE.Menu;
			mg_MenuButtonsHandler.SetActive(true);
			break;
		case "VillageThemeButton":
		case "CityThemeButton":
			moveToModeSelectionPage();
			break;
		}
		
	}
	
	public void moveToPreviousPage()
	{
		switch(_pbuttonClicked)
		{
		case "MenuPagePlayButton":
			mCurrentPage = eCURRENTPAGE.Menu;
			mg_MenuButtonsHandler.SetActive(true);
			break;
		case "ThemeSelectionBackButton":
			mCurrentPage = eCURRENTPAGE.Theme;
			mg_ThemeSelectionHandler.SetActive(true);
			break;
		case "GoatSelectionBackBtn":
			// Cleared first so later calls to moveToThemeSelectionPage are no longer blocked. Goat
			// selection then restarts at goat 1.
			_pbuttonClicked = string.Empty;
			MenuPageCameraScript.mInstance.rotateCameraBasedOnButtonClick(new Vector3(0, 30, 0), eCURRENTPAGE.GoatSelection);
			moveToGoatSelectionPage();
			break;
		}
	}
	
	public void MoveToSettingsPage()
	{
		mCurrentPage = eCURRENTPAGE.Settings;
		mg_SetitngsPageHandler.SetActive(true);
	}
	
	public void MoveToStorePage()
	{
		mCurrentPage = eCURRENTPAGE.Store;
		mg_StorePageHandler.SetActive(true);
	}
	
	void MoreGames()
	{
		Debug.Log("More Games Click");
	}
	
	/// <summary>
	/// Clamps to the valid range. With 5 goats, Next on goat 5 asks for 6, which clamps back to 5,
	/// so the camera stays put. The animation flag is raised even when the index does not change.
	/// </summary>
	void SetSelectedGoatId(int selectedGoat)
	{
		selectedGoat = Mathf.Clamp(selectedGoat, 1,GlobalVariables.g_iTotalGoatCharacters);
		GlobalVariables.g_bIsAnimationAvaliable = true;
		
		if(mi_SelectedGoatID != selectedGoat ){
			MenuPageCameraScript.mInstance.moveCameraOnGoatChange(mi_SelectedGoatID,selectedGoat);
		}
		
		mi_SelectedGoatID = selectedGoat;
		// Passes the clamped index, so the store buy button follows the goat actually shown.
		mg_GoatSelectionHandler.GetComponent<GoatSelectionHandler>().EnableStoreBuyButton(mi_SelectedGoatID);

		// Hides Prev on the first goat and Next on the last. When only one goat exists, the first
		// branch matches and Next stays visible.
		if(mi_SelectedGoatID == 1)
		{
			mg_PrevButton.SetActive(false);
			mg_NextButton.SetActive(true);
		}
		else if(mi_SelectedGoatID == GlobalVariables.g_iTotalGoatCharacters)
		{
			mg_NextButton.SetActive(false);
			mg_PrevButton.SetActive(true);
		}
		else
		{
			mg_NextButton.SetActive(true);
			mg_PrevButton.SetActive(true);	
		}
	}
	#endregion
}
