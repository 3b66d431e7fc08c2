using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class GoatMenuTests
{
	[Fact]
	public void FirstMenuWritesTheDefaultsPlaysTheIntroAndSlidesTheButtonsInAfterSixSeconds()
	{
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
	}

	[Fact]
	public void LaterSessionKeepsTheSavedPrefsAndSnapsTheCameraToTheMenu()
	{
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
		Run("goat", "pref TotalPointsScored 9999", "pref IsPlayerPrefs 1", "pref EnabledGoat 1");
		Then(ToThemePage);
		Assert.True(Active("ThemeSelectionHandler"));
		Assert.False(Active("MenuButtonsHandler"));
		Assert.Equal("9999", Find("mg_AvaliablePoints").GetComponent<GUIText>().text);
		Assert.True(Active("mg_CityIndicator"));
		Assert.True(Then("click mg_CityThemeBtn", "wait 2").Saw("City Theme Not enabled"));
		Assert.True(Active("ThemeSelectionHandler"));
		Assert.False(Active("ModeSelectionHandler"));
	}

	[Fact]
	public void TenThousandPointsEnableCityWhichOpensTheModePage()
	{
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
		Then("click mg_VillageThemeBtn", "wait 2", "click mg_TimeTrailBtn", "wait 3");
		Assert.True(Active("GoatSelectionHandler"));
		Assert.False(Active("mg_PrevButton"));
		Then("tap 640 400", "wait 0.1");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.Equal("Village_Theme", GlobalVariables.g_sSceneToBeLoaded);
		Assert.Equal(1, GlobalVariables.g_iCurrentGoatSelected);
	}
}
