/*
 * Drives the goat game's menu through the same Play helpers, checking how saved prefs shape the
 * first and later sessions and how the menu moves between pages. A page counts as open when its
 * handler object is active, and waits give the camera and buttons time to finish sliding.
 * ToThemePage, LaterToThemePage and the local ToGoatPage reach the theme and goat pages; taps at
 * 640 400 hit the middle of the default 1280 by 800 Screen.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class GoatMenuTests
{
	[Fact]
	public void FirstMenuWritesTheDefaultsPlaysTheIntroAndSlidesTheButtonsInAfterSixSeconds()
	{
		// A first session writes IsPlayerPrefs 1, one enabled goat and no free mode, and the
		// camera flies in on an iTween. At 18.4 seconds the play button is still sliding and a
		// click makes no sound; two seconds later it rests at 0.36, 0.49 and a click leaves the
		// menu page.
		Run("goat", "wait 13");
		Assert.Equal(1, PlayerPrefs.GetInt("IsPlayerPrefs"));
		Assert.Equal(1, PlayerPrefs.GetInt(GlobalVariables.g_sEnabledGoat));
		Assert.Equal(0, PlayerPrefs.GetInt("FreeModePurchased"));
		Assert.True(Camera.main.GetComponent<iTween>());
		Then("wait 5.4");
		Assert.NotEqual(new Vector3(0.36f, 0.49f, 0f), Find("mg_PlayButton").transform.position);
		Assert.False(Then("click mg_PlayButton").Saw("[sound]"));
		Then("wait 2");
		Assert.Equal(new Vector3(0.36f, 0.49f, 0f), Find("mg_PlayButton").transform.position);
		Then("click mg_PlayButton", "wait 2");
		Assert.False(Active("MenuButtonsHandler"));
	}

	[Fact]
	public void LaterSessionKeepsTheSavedPrefsAndSnapsTheCameraToTheMenu()
	{
		// With both ISGameStart prefs saved the intro is skipped: no iTween, the camera at
		// MenuPos, buttons in place and the saved 5000 points kept.
		Run("goat", "pref IsPlayerPrefs 1", "pref TotalPointsScored 5000", "pref ISGameStart 1", "pref ISGameStart_Camera 1", "wait 13");
		Assert.Equal(5000, PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored));
		Assert.False(Camera.main.GetComponent<iTween>());
		Assert.Equal(Find("MenuPos").transform.position, Camera.main.transform.position);
		Assert.Equal(new Vector3(0.36f, 0.49f, 0f), Find("mg_PlayButton").transform.position);
	}

	[Fact]
	public void TapOnTheMenuAreaInTheFirstFiveSecondsSkipsTheIntro()
	{
		Run("goat", "wait 13", "tap 640 400", "wait 1");
		Assert.Equal(Find("MenuPos").transform.position, Camera.main.transform.position);
		Assert.Equal(new Vector3(0.36f, 0.49f, 0f), Find("mg_PlayButton").transform.position);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void PlayOpensTheThemePageShowingThePointsAndRefusesCityBelowTenThousand()
	{
		// 9999 points, one short of City's 10000, show on the theme page with the City indicator
		// up; clicking City prints the refusal and the mode page stays shut.
		Run("goat", "pref TotalPointsScored 9999", "pref IsPlayerPrefs 1", "pref EnabledGoat 1");
		Then(ToThemePage);
		Assert.True(Active("ThemeSelectionHandler"));
		Assert.False(Active("MenuButtonsHandler"));
		Assert.Equal("9999", Find("mg_AvaliablePoints").GetComponent<GUIText>().text);
		Assert.Equal(1f, Find("mg_BG").GetComponent<GUITexture>().color.a);
		Assert.True(Active("mg_CityIndicator"));
		Assert.True(Then("click mg_CityThemeBtn", "wait 2").Saw("City Theme Not enabled"));
		Assert.True(Active("ThemeSelectionHandler"));
		Assert.False(Active("ModeSelectionHandler"));
	}

	[Fact]
	public void TenThousandPointsEnableCityWhichOpensTheModePage()
	{
		// At 10000 EnabledTheme is set to the total theme count, the indicator hides and City
		// opens the mode page.
		Run("goat", "pref TotalPointsScored 10000", "pref IsPlayerPrefs 1");
		Then(LaterToThemePage);
		Assert.Equal(GlobalVariables.g_iTotalThemes, PlayerPrefs.GetInt(GlobalVariables.g_sEnabledTheme));
		Assert.False(Active("mg_CityIndicator"));
		Then("click mg_CityThemeBtn", "wait 2");
		Assert.Equal(eGAME_THEME.CITY, GlobalVariables.mGameTheme);
		Assert.True(Active("ModeSelectionHandler"));
	}

	[Fact]
	public void VillageOpensTheModePageWithTheFreeRoamLockUntilBought()
	{
		Run("goat");
		Then(LaterToThemePage);
		Then("click mg_VillageThemeBtn", "wait 2");
		Assert.Equal(eGAME_THEME.VILLAGE, GlobalVariables.mGameTheme);
		Assert.True(Active("ModeSelectionHandler"));
		Assert.True(Active("mg_FreeModeLock"));
	}

	[Fact]
	public void FreeRoamCostsTwentyFiveHundredPointsAndIsRefusedWithFewer()
	{
		// Free roam costs 2500: 2499 changes nothing, while 3000 leaves 500, saves
		// FreeModePurchased, drops the lock and opens the goat page in FREE_ROAM.
		Run("goat", "pref TotalPointsScored 2499", "pref IsPlayerPrefs 1", "pref EnabledGoat 1");
		Then(LaterToThemePage);
		Then("click mg_VillageThemeBtn", "wait 2", "click mg_FreeRoamBtn", "wait 3");
		Assert.Equal(2499, PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored));
		Assert.True(Active("ModeSelectionHandler"));
		Assert.False(Active("GoatSelectionHandler"));

		Then("pref TotalPointsScored 3000", "click mg_FreeRoamBtn", "wait 3");
		Assert.Equal(500, PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored));
		Assert.Equal(1, PlayerPrefs.GetInt("FreeModePurchased"));
		Assert.False(Active("mg_FreeModeLock"));
		Assert.True(Active("GoatSelectionHandler"));
		Assert.Equal(eGAMEPLAY_MODE.FREE_ROAM, GlobalVariables.mGamePlayMode);
	}

	[Fact]
	public void TimeTrialOpensTheGoatPageAndTheMiddleOfTheScreenLoadsTheLevel()
	{
		Run("goat");
		Then(LaterToThemePage);
		// On the first goat the previous arrow hides; a middle tap loads LoadingScene with
		// Village_Theme queued and goat 1 selected.
		Then("click mg_VillageThemeBtn", "wait 2", "click mg_TimeTrailBtn", "wait 3");
		Assert.True(Active("GoatSelectionHandler"));
		Assert.False(Active("mg_PrevButton"));
		Then("tap 640 400", "wait 0.1");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal("Village_Theme", GlobalVariables.g_sSceneToBeLoaded);
		Assert.Equal(1, GlobalVariables.g_iCurrentGoatSelected);
	}

	static void ToGoatPage(params string[] prefs)
	{
		Run("goat", prefs);
		Then(LaterToThemePage);
		Then("click mg_VillageThemeBtn", "wait 2", "click mg_TimeTrailBtn", "wait 3");
	}

	[Fact]
	public void PointsUnlockGoatsAndALockedGoatShowsItsPriceAndLoadsNothing()
	{
		// 25000 points enable three goats, so goat 4 shows the buy button and $30000, and a tap
		// leaves GoatSelectionScene loaded.
		ToGoatPage("pref IsPlayerPrefs 1", "pref EnabledGoat 1", "pref TotalPointsScored 25000");
		Assert.Equal(3, PlayerPrefs.GetInt(GlobalVariables.g_sEnabledGoat));
		Then("click mg_NextButton", "wait 4", "click mg_NextButton", "wait 4", "click mg_NextButton", "wait 4");
		Assert.Equal(4, GoatMenuHandler.Instance.mi_SelectedGoatID);
		Assert.True(Active("mg_StoreBuyButton"));
		Assert.Equal("$30000", Find("mg_Text").GetComponent<GUIText>().text);
		Then("tap 640 400", "wait 1");
		Assert.Equal("GoatSelectionScene", Application.loadedLevelName);
	}

	[Fact]
	public void NextAndPrevStayBetweenTheFirstAndLastGoatAndWaitForTheCamera()
	{
		ToGoatPage("pref IsPlayerPrefs 1", "pref EnabledGoat 5");
		// The second click, one second after the first, comes while the camera moves and is
		// dropped, so the goat is 2, not 3. With five enabled Next hides at goat 5; leaving and
		// returning starts again at goat 1, so three Nexts then load goat 4.
		Then("click mg_NextButton", "wait 1", "click mg_NextButton");
		Assert.Equal(2, GoatMenuHandler.Instance.mi_SelectedGoatID);
		Assert.True(Active("mg_PrevButton"));
		Then("wait 3");
		Assert.Equal(Find("CameraFocusOnGoat2").GetComponent<iTweenPath>().nodes.Last(), Camera.main.transform.position);
		for (int i = 0; i < 3; i++) Then("click mg_NextButton", "wait 4");
		Assert.Equal(5, GoatMenuHandler.Instance.mi_SelectedGoatID);
		Assert.False(Active("mg_NextButton"));
		Assert.False(Active("mg_StoreBuyButton"));
		Then("click mg_PrevButton", "wait 4");
		Assert.Equal(4, GoatMenuHandler.Instance.mi_SelectedGoatID);
		Assert.True(Active("mg_NextButton"));
		Then("click mg_NextButton", "wait 4", "click mg_BackButton", "wait 3", "click mg_VillageThemeBtn", "wait 2", "click mg_TimeTrailBtn", "wait 3");
		Assert.True(Active("mg_NextButton"));
		Assert.False(Active("mg_PrevButton"));
		for (int i = 0; i < 3; i++) Then("click mg_NextButton", "wait 4");
		Then("tap 640 400", "wait 0.1");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal(4, GlobalVariables.g_iCurrentGoatSelected);
	}

	[Theory]
	[InlineData("CITY", "TIMETRAIL", "City_Theme")]
	[InlineData("VILLAGE", "FREE_ROAM", "Village_ThemeFreeMode")]
	public void TheChosenThemeAndModeNameTheLevel(string theme, string mode, string level)
	{
		// Theme and mode are set straight in GlobalVariables, so only the naming is tested: CITY
		// with TIMETRAIL gives City_Theme, VILLAGE with FREE_ROAM gives Village_ThemeFreeMode.
		ToGoatPage();
		GlobalVariables.mGameTheme = (eGAME_THEME)System.Enum.Parse(typeof(eGAME_THEME), theme);
		GlobalVariables.mGamePlayMode = (eGAMEPLAY_MODE)System.Enum.Parse(typeof(eGAMEPLAY_MODE), mode);
		Then("tap 640 400", "wait 0.1");
		Assert.Equal(level, GlobalVariables.g_sSceneToBeLoaded);
	}

	[Fact]
	public void BackAndEscapeGoBackOnePageWithTheCamera()
	{
		// Back, Close and Escape each go back one page; the last Escape reaches the menu with the
		// camera x at MenuPos.
		ToGoatPage();
		Then("click mg_BackButton", "wait 3");
		Assert.True(Active("ThemeSelectionHandler"));
		Assert.False(Active("GoatSelectionHandler"));
		Then("click mg_VillageThemeBtn", "wait 2", "click mg_CloseBtn", "wait 3");
		Assert.True(Active("ThemeSelectionHandler"));
		Then("click mg_VillageThemeBtn", "wait 2", "key Escape", "wait 3");
		Assert.True(Active("ThemeSelectionHandler"));
		Assert.False(Active("ModeSelectionHandler"));
		Then("key Escape", "wait 3");
		Assert.True(Active("MenuButtonsHandler"));
		Assert.Equal(eCURRENTPAGE.Menu, GoatMenuHandler.Instance.mCurrentPage);
		Assert.Equal(Find("MenuPos").transform.position.x, Camera.main.transform.position.x, 3);
	}

	[Fact]
	public void EscapeOnTheThemePageWaitsWhileAPopUpIsOpen()
	{
		Run("goat");
		Then(LaterToThemePage);
		// The first Escape only closes the pop-up; a second leaves the theme page.
		Then("open ThemePopUp", "wait 1", "key Escape", "wait 3");
		Assert.False(Active("ThemePopUp"));
		Assert.True(Active("ThemeSelectionHandler"));
		Then("key Escape", "wait 3");
		Assert.False(Active("ThemeSelectionHandler"));
	}

	[Fact]
	public void StoreReturnsToThePageItWasOpenedFrom()
	{
		// Store lays out alike from menu and theme page, judged by mg_BuyAllGoats x. Escape
		// returns to the opening page: from the theme page the camera is back at 5, 2, -10 within
		// a degree of its yaw.
		Run("goat", "pref ISGameStart 1", "pref ISGameStart_Camera 1", "wait 13", "click mg_StoreButton", "wait 3");
		Assert.True(Active("StorePageHandler"));
		float buyAllGoatsX = Find("mg_BuyAllGoats").transform.position.x;
		Then("click mg_HomeBtn", "wait 3");
		Assert.True(Active("MenuButtonsHandler"));
		Then("wait 1", "click mg_PlayButton", "wait 6");
		float themeAngle = Camera.main.transform.eulerAngles.y;
		Then("click ThemeStoreButton", "wait 6");
		Assert.True(Active("StorePageHandler"));
		Assert.Equal(buyAllGoatsX, Find("mg_BuyAllGoats").transform.position.x, 3);
		Then("key Escape", "wait 6");
		Assert.True(Active("ThemeSelectionHandler"));
		Assert.Equal(new Vector3(5, 2, -10), Camera.main.transform.position);
		Assert.InRange(Camera.main.transform.eulerAngles.y, themeAngle - 1f, themeAngle + 1f);
		Then("click mg_VillageThemeBtn", "wait 2", "click mg_TimeTrailBtn", "wait 3", "click GoatStoreButton", "wait 3");
		Assert.True(Active("StorePageHandler"));
		Then("key Escape", "wait 3");
		Assert.True(Active("GoatSelectionHandler"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SettingsPageSlidesInAndItsCloseReturnsToTheMenu()
	{
		Run("goat", "pref ISGameStart 1", "pref ISGameStart_Camera 1", "wait 13", "call GoatMenuHandler.MoveToSettingsPage", "wait 2");
		Assert.True(Active("SettingsPageHandler"));
		Assert.Equal(new Vector3(0.2f, 0.1f, 0f), Find("SettingsPageHandler/mg_BackButton").transform.position);
		Then("click SettingsPageHandler/mg_BackButton", "wait 3");
		Assert.False(Active("SettingsPageHandler"));
		Assert.True(Active("MenuButtonsHandler"));
	}

	[Fact]
	public void MuteTogglesTheVolumeItsTextureAndTheSavedSound()
	{
		// ISSound 1 starts at volume 0; each click swaps volume and saved ISSound, with the Unmute
		// texture while the volume is 1.
		Run("goat", "pref ISSound 1", "pref ISGameStart 1", "pref ISGameStart_Camera 1", "wait 13");
		Assert.Equal(0f, AudioListener.volume);
		Then("call GoatMenuHandler.MoveToSettingsPage", "wait 2", "click mg_SoundButton");
		Assert.Equal(1f, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("ISSound"));
		Assert.Equal("Unmute", Find("mg_SoundButton").GetComponent<GUITexture>().texture.name);
		Then("click mg_SoundButton");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal(1, PlayerPrefs.GetInt("ISSound"));
	}

	[Fact]
	public void AnEvenLoadCountShowsAPopUpThatBlocksTheMenuUntilClosed()
	{
		// Seed 1 fixes which pop-up shows. From a saved count of 1 the count reads 0 afterwards;
		// while the pop-up is up even Play makes no sound, and Escape closes it and clears
		// isPopUpEnable.
		UnityEngine.Random.InitState(1);
		Run("goat", "pref SceneLoadCount 1", "wait 13");
		GameObject shown = new[] { "RateUsPopUp", "SharePopUp" }.Select(Find).Single(g => g.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("SceneLoadCount"));
		Assert.True(GoatMenuHandler.Instance.isPopUpEnable);
		Assert.False(Then("wait 8", "click mg_PlayButton").Saw("[sound]"));
		Then("key Escape", "wait 1");
		Assert.False(shown.activeSelf);
		Assert.False(GoatMenuHandler.Instance.isPopUpEnable);
	}

	[Fact]
	public void RateUsYesStoresItAndOpensTheStorePage()
	{
		Run("goat", "wait 13", "open RateUsPopUp", "wait 3");
		var lines = Then("click RateMe_yes", "wait 1");
		Assert.Equal(1, PlayerPrefs.GetInt("RateUsDone"));
		Assert.True(lines.Saw("[url] https://play.google.com/store/apps/details"));
		Assert.False(Active("RateUsPopUp"));
	}

	[Fact]
	public void SharePopUpIsSkippedOnceAllGoatsAreEnabled()
	{
		// Across eight seeds, with all five goats enabled, the share pop-up stays hidden.
		for (int seed = 0; seed < 8; seed++)
		{
			UnityEngine.Random.InitState(seed);
			Run("goat", "pref SceneLoadCount 1", "pref IsPlayerPrefs 1", "pref EnabledGoat 5", "wait 13");
			Assert.False(Find("SharePopUp").activeSelf);
		}
	}

	[Fact]
	public void MenuGoatsPlayIdleClipsAndTheSelectedOneWalksItsPath()
	{
		// After 8 seconds the selected goat walks on an iTween or plays its walk clip, while goat
		// 2 gets no iTween.
		Run("goat", "wait 13");
		Animation selected = Find("MenuGoat1").GetComponent<Animation>();
		Assert.Contains(selected.playing, new[] { "idleAnimation1", "idleAnimation2", "eatAnimtion", "roarAniamtion" });
		Then("wait 8");
		Assert.True(Find("MenuGoat1").GetComponent<iTween>() || selected.playing == "walkAniamtion");
		Assert.False(Find("MenuGoat2").GetComponent<iTween>());
	}

	[Fact]
	public void GoatHeadPlaysItsHitSoundOnlyOnTheMenuPage()
	{
		// The hit sound plays only while the page is Menu. Re-enabling the animator 0.2 seconds
		// after disabling it still ends with animator and renderer on.
		Run("goat", "wait 13", "call GoatHead.EnableAnimator", "wait 1");
		Assert.Equal(100, Find("GoatHead").GetComponent<Animator>().GetInteger("IdelNo"));
		Assert.True(Then("call GoatHead.GoatHeadAniamtionChange").Saw("[sound] mHitSteel"));
		GoatMenuHandler.Instance.mCurrentPage = eCURRENTPAGE.Theme;
		Assert.False(Then("call GoatHead.GoatHeadAniamtionChange").Saw("[sound] mHitSteel"));
		Then("call GoatHead.DisableAniamtor", "wait 1");
		Assert.False(Find("GoatHead").GetComponent<Animator>().enabled);
		Then("call GoatHead.EnableAnimator", "wait 1", "call GoatHead.DisableAniamtor", "wait 0.2", "call GoatHead.EnableAnimator", "wait 1");
		Assert.True(Find("GoatHead").GetComponent<Animator>().enabled);
		Assert.True(Find("GoatHead").GetComponent<Renderer>().enabled);
	}

	[Fact]
	public void GoatPopUpSlidesOutOnBuyAndHidesAndTheGoatPageEscapeWaitsForIt()
	{
		ToGoatPage();
		// Once slid in, the buy button sits at 0.46, 0.28, 15; clicking it hides the pop-up, and
		// Escape then goes to the theme page.
		Then("open GoatPopUp", "wait 1");
		Assert.Equal(new Vector3(0.46f, 0.28f, 15f), Find("GoatPopUp/mg_BuyButton").transform.position);
		Then("click GoatPopUp/mg_BuyButton", "wait 1");
		Assert.False(Active("GoatPopUp"));
		Assert.True(Active("GoatSelectionHandler"));
		Then("key Escape", "wait 3");
		Assert.True(Active("ThemeSelectionHandler"));
	}

	[Fact]
	public void ShareButtonsAndRateUsNoCloseTheirPopUps()
	{
		// Share and No each close their pop-up without saving RateUsDone, and isPopUpEnable ends
		// false.
		Run("goat", "wait 13", "open SharePopUp", "wait 1", "click ShareBtn", "wait 1");
		Assert.False(Active("SharePopUp"));
		Then("open RateUsPopUp", "wait 3", "click RateMe_No", "wait 1");
		Assert.False(Active("RateUsPopUp"));
		Assert.Equal(0, PlayerPrefs.GetInt("RateUsDone"));
		Assert.False(GoatMenuHandler.Instance.isPopUpEnable);
	}
}
