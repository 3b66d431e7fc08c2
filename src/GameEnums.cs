/// <summary>
/// Game-wide enums for menu page, end-point and orientation modes, gameplay mode, controlled
/// vehicle, game state, theme, placeable object kind and wrap mode.
/// </summary>
public enum eCURRENTPAGE
{
	Menu = 0,
	GoatSelection = 1,
	Settings = 2,
	Store = 3,
	Theme = 4,
	Mode = 5,
}

public enum eEndPointsMode
{
	AUTO = 0,
	AUTOCLOSED = 1,
	EXPLICIT = 2,
}

public enum eGAMEPLAY_MODE
{
	FREE_ROAM = 0,
	TIMETRAIL = 1,
}

public enum eGAME_CONTROLLER
{
	Character = 0,
	Car = 1,
	Bike = 2,
}

/// <summary>
/// InitialState is 0, so a new field of this type starts there; PlayState is 3, numbered after
/// PauseState and GameOverState.
/// </summary>
public enum eGAME_STATE
{
	InitialState = 0,
	PauseState = 1,
	GameOverState = 2,
	PlayState = 3,
	InstructionState = 4,
	GameWinState = 5,
	ShowAchievement = 6,
	CameraChangeState = 7,
	AchievementAnimation = 8,
	TaskState = 9,
}

/// <summary>
/// VILLAGE is 0 and so the default theme.
/// </summary>
public enum eGAME_THEME
{
	VILLAGE = 0,
	CITY = 1,
}

/// <summary>
/// NONE is 0 and the default; values 1 to 22 have no prefix, while 23 to 48 all carry the CITY_
/// prefix.
/// </summary>
public enum eOBJECT_TYPE
{
	NONE = 0,
	WOODENBOX = 1,
	APPLE_FRUIT_BOX = 2,
	WATERMELON_BOX = 3,
	MANGO_BOX = 4,
	CART = 5,
	CART_WHEEL = 6,
	BANANA_TREE = 7,
	FENCE = 8,
	GRAPES = 9,
	PUMPKIN = 10,
	CABBAGE = 11,
	SUNFLOWER = 12,
	REDFLOWER = 13,
	WOOD = 14,
	POT = 15,
	FRUIT_SHOP = 16,
	BARREL = 17,
	WOODEN_BUCKET = 18,
	WOODEN_BOX_1 = 19,
	WOODEN_BOX_2 = 20,
	WOODEN_BOX_3 = 21,
	COIN_BOX = 22,
	CITY_MAILBOX = 23,
	CITY_STREETSIGN_1 = 24,
	CITY_STREETSIGN_2 = 25,
	CITY_STREETSIGN_3 = 26,
	CITY_STREETSIGN_4 = 27,
	CITY_STREETSIGN_5 = 28,
	CITY_STREETSIGN_6 = 29,
	CITY_STREETSIGN_7 = 30,
	CITY_STREETSIGN_8 = 31,
	CITY_STREETSIGN_9 = 32,
	CITY_STREETSIGN_10 = 33,
	CITY_STREETSIGN_11 = 34,
	CITY_STREETSIGN_12 = 35,
	CITY_STREETSIGN_13 = 36,
	CITY_STREETSIGN_14 = 37,
	CITY_GARBBAGECOLLECTOR = 38,
	CITY_PAPERBOX = 39,
	CITY_DUSTBIN = 40,
	CITY_GARBBAGEBAG = 41,
	CITY_PATHBLOCKER = 42,
	CITY_WOODENCARTE = 43,
	CITY_BARRICADE = 44,
	CITY_FIREHYDRANT = 45,
	CITY_STREETLAMP = 46,
	CITY_BICYCLE = 47,
	CITY_TRAFFICLIGHT = 48,
}

/// <summary>
/// NODE and ONCE are 0, so each is the default of its enum.
/// </summary>
public enum eOrientationMode
{
	NODE = 0,
	TANGENT = 1,
}

public enum eWrapMode
{
	ONCE = 0,
	LOOP = 1,
}
