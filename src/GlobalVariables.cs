/// <summary>
/// Names of the saved preferences and the state shared between the menu, loading and play
/// scenes. An achievement's index is appended to g_sAchievementBool and g_sAchievementCurVal.
/// </summary>
public static class GlobalVariables {

	public const string g_sCurrentScore = "CurrentScore";
	public const string g_sTotalPointsScored = "TotalPointsScored";
	public const string g_sEnabledGoat = "EnabledGoat";
	public const string g_sEnabledTheme = "EnabledTheme";
	public const string g_sAchievementBool = "AchievementBool";
	public const string g_sAchievementCurVal = "AchievementCurVal";

	public const int g_iTotalGoatCharacters = 5;
	// Village and city.
	public const int g_iTotalThemes = 2;

	public static string g_sSceneToBeLoaded = "";
	public static bool g_bIsAnimationAvaliable;
	public static bool g_bIsMoveBack;
	public static eGAME_THEME mGameTheme;
	public static eGAMEPLAY_MODE mGamePlayMode;
	public static int g_iCurrentGoatSelected = 1;
}
