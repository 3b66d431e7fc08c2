// The scene table: for every scene name the scripts load, the objects that scene holds, made in
// code (engine scenes are not written). Pages that a script opens start inactive.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using static Build;

public static class Scenes
{
	public static void Register()
	{
		var table = new Dictionary<string, Action>
		{
			["Splash"] = Splash,
			["GoatSelectionScene"] = GoatMenu,
			["LoadingScene"] = LoadingScene,
			["Village_Theme"] = () => Theme(false),
			["Village_ThemeFreeMode"] = () => Theme(false),
			["City_Theme"] = () => Theme(true),
			["Jungle_Theme"] = Jungle,
			["Boot"] = Boot,
			["Menu"] = BullMenu,
			["Loading"] = BullLoading,
			["BullSelection"] = BullSelectionScene,
			["LevelSelection"] = LevelSelection,
			["MainLevel"] = MainLevel,
			["Win"] = Win,
			["Fail"] = Fail,
			["Store"] = Store,
			["Settings"] = Settings,
			["GoatSelection"] = HorseSelection,
		};
		foreach (var scene in table) Engine.RegisterScene(scene.Key, () => { Gui = false; scene.Value(); Gui = false; });
	}

	// ---- goat game ----

	static void Splash()
	{
		MainCamera(Vector3.zero);
		Add<GameManager>(Obj("GameManager"));
		Add<AutoLoadMenuScene>(Obj("Splash"));
	}

	static void GoatMenu()
	{
		Gui = true;
		Add<GameManager>(Obj("GameManager"));
		Add<SoundHandler>(Obj("SoundHandler"));

		GameObject anchors = Obj("CameraAnchors");
		Camera cam = MainCamera(new Vector3(0, 2, -10));
		Add<MenuPageCameraScript>(cam.gameObject,
			"mg_MenuPos", Obj("MenuPos", anchors, at: new Vector3(0, 2, -10)),
			"mg_ThemePos", Obj("ThemePos", anchors, at: new Vector3(5, 2, -10)),
			"mg_ModePos", Obj("ModePos", anchors, at: new Vector3(10, 2, -10)),
			"mg_GoatSelectonStartPos", Obj("GoatSelectonStartPos", anchors, at: new Vector3(15, 2, -5)),
			"mg_StorePos", Obj("StorePos", anchors, at: new Vector3(-5, 2, -10)),
			"mg_SettingsPos", Obj("SettingsPos", anchors, at: new Vector3(-10, 2, -10)));
		Path("InitialEntryAnimation", new Vector3(0, 20, -40), new Vector3(0, 8, -25), new Vector3(0, 2, -10));
		for (int goat = 2; goat <= 5; goat++)
			Path("CameraFocusOnGoat" + goat, new Vector3(15 + goat, 2, -6), new Vector3(15 + 2 * goat, 2, -5));

		// The five menu goats, each with its two walks.
		Gui = false;
		for (int goat = 1; goat <= 5; goat++)
		{
			GameObject g = Obj("MenuGoat" + goat, at: new Vector3(12 + 2 * goat, 0, 0));
			g.AddComponent<Animation>();
			Add<MenuGoatManager>(g, "mi_GoatID", goat, "m_Animtion", g.GetComponent<Animation>(), "mf_Idle1Speed", 1f, "mf_Idle2Speed", 1f, "mf_EatSpeed", 1f, "mf_RoarSpeed", 1f, "mf_GoatWalkSpeed", 1f);
			Path("Goat" + goat + "Path1", g.transform.position + new Vector3(2, 0, 0), g.transform.position);
			Path("Goat" + goat + "Path2", g.transform.position + new Vector3(0, 0, 2), g.transform.position);
		}
		GameObject head = Obj("GoatHead");
		head.AddComponent<Animator>();
		head.AddComponent<Renderer>();
		Add<GoatHeadAnimationHandler>(head);
		Gui = true;

		// The pages, inactive until GoatMenuHandler opens them.
		var menu = Add<MenuButtonsHandler>(Obj("MenuButtonsHandler", active: false));
		var theme = Add<ThemeSelectionHandler>(Obj("ThemeSelectionHandler", active: false),
			"storeBtn", GuiObj("ThemeStoreButton", null, 0.88f, 0.88f));
		var mode = Add<ModeSelectionHandler>(Obj("ModeSelectionHandler", active: false),
			"mg_FreeRoamBtn", GuiObj("mg_FreeRoamBtn", null, 0.25f, 0.6f, -0.18f, -0.12f),
			"mg_TimeTrailBtn", GuiObj("mg_TimeTrailBtn", null, 0.55f, 0.6f, -0.18f, -0.12f),
			"mg_CloseBtn", GuiObj("mg_CloseBtn", null, 0.88f, 0.7f));
		foreach (string b in new[] { "mg_FreeRoamBtn", "mg_TimeTrailBtn", "mg_CloseBtn" }) GetObj(mode, b).transform.SetParent(mode.transform);
		theme.storeBtn.transform.SetParent(theme.transform);
		GameObject goatPage = Obj("GoatSelectionHandler", active: false);
		var goats = Add<GoatSelectionHandler>(goatPage,
			"mg_NextButton", GuiObj("mg_NextButton", goatPage, 0.88f, 0.5f),
			"mg_PrevButton", GuiObj("mg_PrevButton", goatPage, 0.0f, 0.5f),
			"storeBtn", GuiObj("GoatStoreButton", goatPage, 0.88f, 0.88f));
		var store = Add<StorePageHandler>(Obj("StorePageHandler", active: false));
		var settings = Add<SettingsPageHandler>(Obj("SettingsPageHandler", active: false));
		Add<mute>(GetObj(settings, "mg_SoundButton"));

		Add<GoatMenuHandler>(Obj("GoatMenuHandler"),
			"mg_MenuPagePos", Get(cam.GetComponent<MenuPageCameraScript>(), "mg_MenuPos"),
			"mg_MenuPage_PlayButton", Get(menu, "mg_PlayButton"),
			"mg_MenuPage_StoreButton", Get(menu, "mg_StoreButton"),
			"mg_MenuPage_MoreGames", Get(menu, "mg_MoreGames"),
			"mg_NextButton", Get(goats, "mg_NextButton"),
			"mg_PrevButton", Get(goats, "mg_PrevButton"),
			"mg_CharacterSelection_BackButton", Get(goats, "mg_BackButton"),
			"mg_VillageThemeButton", Get(theme, "mg_VillageThemeBtn"),
			"mg_CityThemeButton", Get(theme, "mg_CityThemeBtn"),
			"mg_ThemeBackButton", Get(theme, "mg_ThemeBackBtn"),
			"mg_FreeRoamButton", Get(mode, "mg_FreeRoamBtn"),
			"mg_TimeTrailButton", Get(mode, "mg_TimeTrailBtn"),
			"mg_ModeSelectionCloseButton", Get(mode, "mg_CloseBtn"),
			"mg_StoreCloseButton", Get(store, "mg_HomeBtn"),
			"mg_StoreMoregames", Get(store, "mg_MoreGamesBtn"),
			"mg_SettingsCloseButton", Get(settings, "mg_BackButton"),
			"mg_SettingsMoreGames", Get(settings, "mg_MoreGames"),
			"mg_SettingsPromo", Get(settings, "mg_PromoCode"),
			"mg_MenuButtonsHandler", menu.gameObject,
			"mg_GoatSelectionHandler", goatPage,
			"mg_ThemeSelectionHandler", theme.gameObject,
			"mg_ModeSeletionHandler", mode.gameObject,
			"mg_StorePageHandler", store.gameObject,
			"mg_SetitngsPageHandler", settings.gameObject);

		// The pop-ups, hidden until shown.
		GameObject rate = Obj("RateUsPopUp", active: false);
		Add<RateUsHandler>(rate);
		GameObject share = Obj("SharePopUp", active: false);
		Add<SharePopUpHandler>(share);
		Add<PopUpHandler>(Obj("PopUpHandler"), "RateUsPopUp", rate, "SharePopUp", share);
		Add<GoatPopUpHandler>(Obj("GoatPopUp", active: false));
		Add<ThemePopUpHandler>(Obj("ThemePopUp", active: false));
	}

	static void LoadingScene()
	{
		MainCamera(Vector3.zero);
		Add<GameManager>(Obj("GameManager"));
		GameObject page = Prefab("LoadingPage");
		GameObject light = Obj("Directional Light", page);
		light.AddComponent<Light>();
		Add<LoadingPage>(page, "dLight", light, "LoadingBar", new[] { new Texture2D { name = "LoadingBar1" }, new Texture2D { name = "LoadingBar2" } });
		Add<LoadingHandler>(Obj("LoadingHandler"), "LoadingPage", page);
		GameObject head = Obj("GoatHead");
		head.AddComponent<Animator>();
		head.AddComponent<Renderer>();
		Add<GoatHeadAnimationHandlerLoading>(head);
		Add<LoadingRotate>(Obj("LoadingWheel"), "speed", 5f);
	}

	static void Theme(bool city)
	{
		MainCamera(new Vector3(0, 2, -4));
		Add<GameManager>(Obj("GameManager"));
		Add<SoundHandler>(Obj("SoundHandler"));
		Add<TaskHandler>(Obj("TaskHandler"),
			"mTime", new float[] { 60, 60, 60, 60, 60, 60, 60, 60, 60 },
			"mFrist", new[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 },
			"mSecond", new[] { 1, 1, 1, 1, 1, 1, 1, 1, 1 },
			"mThird", new[] { 0, 1, 1, 1, 1, 1, 1, 1, 1 },
			"mFourth", new[] { 0, 0, 1, 1, 1, 1, 1, 1, 1 });

		// The goat, with what its scripts find by name.
		GameObject goat = Obj("Goat", tag: "Player");
		goat.AddComponent<Rigidbody>();
		goat.AddComponent<Collider>();
		goat.AddComponent<Animation>();
		GameObject material = Obj("GoatModel", goat);
		Add<CharacterController>(goat, "m_Animation", goat.GetComponent<Animation>(), "mc_Colliders", new[] { goat.GetComponent<Collider>() },
			"GoatTextures", new[] { new Texture2D { name = "GoatTexture1" }, new Texture2D { name = "GoatTexture2" } }, "_GoatModel", material);
		Add<GoatCollisionController>(goat);
		GameObject lookAt = Obj("CamLookAt", goat, at: new Vector3(0, 1, 0));
		Obj("Target2", goat, at: new Vector3(0, 1, 2));
		Obj("carAngle", goat, at: new Vector3(0, 2, -5));
		Obj("MoveFrowardPos", goat, at: new Vector3(0, 2, -3));
		Obj("MoveBackPos", goat, at: new Vector3(0, 2, 3));
		Obj("Goat_Shadow", goat);
		Obj("Body", goat).AddComponent<Collider>();

		Camera cam = Camera.main;
		Add<SmooothCamera>(cam.gameObject, "target", lookAt.transform, "target2", GameObject.Find("Target2"), "CarAngle", GameObject.Find("carAngle"), "distance", 3f, "height", 1.5f);
		Add<CameraHandler>(Obj("SideCamera"), "target", lookAt.transform, "MoveForwardPos", GameObject.Find("MoveFrowardPos"), "MoveBackPos", GameObject.Find("MoveBackPos"), "CarAngle", GameObject.Find("carAngle"));

		// The in-game pages: the task briefing and panel are up at the start, the rest hidden. The
		// manager comes first, so it reads a key press before the pages act on it.
		GameObject manager = Obj("GameplayManager");
		Gui = true;
		GuiObj("Jump Button", null, 0.85f, 0.1f);
		var task = Add<TaskPage>(Obj("TaskPage"), "g_Btn_ok", GuiObj("g_Btn_ok", null, 0.8f, 0.3f));
		GetObj(task, "g_Btn_ok").AddComponent<Animation>();
		GameObject panel = Obj("TaskInGamePage", at: new Vector3(0.3f, 0.99f, 0));
		GuiObj("g_Btn_Arrow", panel, 0.3f, 0.89f);
		Add<TaskInGamePage>(panel, "g_Btn_Arrow", GameObject.Find("g_Btn_Arrow"), "g_Arrow", new[] { new Texture2D { name = "ArrowDown" }, new Texture2D { name = "ArrowUp" } });
		GameObject pausePage = Obj("PausePage", active: false);
		var pause = Add<PausePageHandler>(pausePage, "mg_Retry", GuiObj("mg_Retry", pausePage, 0.25f, 0.5f), "mg_Home", GuiObj("mg_Home", pausePage, 0.4f, 0.5f),
			"mg_Sound", GuiObj("mg_Sound", pausePage, 0.55f, 0.5f), "mg_MG", GuiObj("mg_MG", pausePage, 0.4f, 0.35f), "mg_Close", GuiObj("mg_Close", pausePage, 0.8f, 0.75f));
		var complete = Add<LevelCompleteHandler>(Obj("LevelCompletePage", active: false));
		var timeUp = Add<TimeUpHandler>(Obj("TimeUpPage", active: false));
		Add<ClickEventHandler>(Obj("ClickEventHandler"));
		Add<GUISizeHandler>(GuiObj("GUISizeHandler", null, 0.0f, 0.9f));
		Gui = false;

		GameObject scoreText = Prefab("3DScoringText");
		scoreText.AddComponent<Renderer>();
		Add<GameplayManager>(manager, "_3DScoringText", scoreText, "CameraObjScript", cam.GetComponent<SmooothCamera>(),
			"mg_PausePage", pause.gameObject, "mg_TimeUpPage", timeUp.gameObject, "mg_LevelCompletePage", complete.gameObject);

		// The world: eight streamed chunks, props to smash, animals, people and cars.
		GameObject world = Obj("World");
		var chunks = new GameObject[8];
		for (int i = 0; i < 8; i++) (chunks[i] = Obj("ENV" + i, world)).AddComponent<Collider>().isTrigger = true;
		Add<EnvironmentController>(Obj("EnvironmentController"), "ENV_Sets", chunks);
		var handler = Add<ObjectsHandler>(Obj("ObjectsHandler"));
		foreach (var f in typeof(ObjectsHandler).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public))
			if (f.GetValue(handler) is GameObject prefab && f.Name.StartsWith("mp_")) prefab.transform.SetParent(Prefab("ObjectsHandlerPrefabs").transform);

		Prop("FruitShop", "FruitShop", eOBJECT_TYPE.FRUIT_SHOP, new Vector3(5, 0, 5));
		Prop("Cart", "Cart", eOBJECT_TYPE.CART, new Vector3(-5, 0, 5));
		Prop("BananaTree", "BananaTree", eOBJECT_TYPE.BANANA_TREE, new Vector3(5, 0, -5));
		Prop("Sunflower", "Sunflower", eOBJECT_TYPE.SUNFLOWER, new Vector3(-5, 0, -5));
		Prop("WoodenBox", "WoodenBox", eOBJECT_TYPE.WOODENBOX, new Vector3(0, 0, 8));
		Prop("CoinBox", "CoinBox", eOBJECT_TYPE.COIN_BOX, new Vector3(0, 0, -8));
		Prop("Fence", "Fence", eOBJECT_TYPE.FENCE, new Vector3(8, 0, 0));
		Prop("Barrel", "Barrel", eOBJECT_TYPE.BARREL, new Vector3(-8, 0, 0));
		Prop("RedFlower", "RedFlower", eOBJECT_TYPE.REDFLOWER, new Vector3(-8, 0, 8));
		Prop("Cabbage", "Cabbage", eOBJECT_TYPE.CABBAGE, new Vector3(8, 0, -8));
		if (city) Prop("MailBox", "MailBox", eOBJECT_TYPE.CITY_MAILBOX, new Vector3(10, 0, 10));
		Obj("Lake", tag: "Water", at: new Vector3(30, 0, 30)).AddComponent<Collider>().isTrigger = true;
		Obj("Cliff", tag: "LevelFailTrigger", at: new Vector3(-30, 0, 30)).AddComponent<Collider>().isTrigger = true;

		// Animals live in the village only: the city's collision handlers take them for props.
		if (!city)
		{
			GameObject sheep = Obj("Sheep", tag: "EnemySheep", at: new Vector3(3, 0, 3));
			sheep.AddComponent<Animation>();
			sheep.AddComponent<Rigidbody>();
			sheep.AddComponent<Collider>();
			Obj("SheepSpine", sheep).AddComponent<Rigidbody>();
			Add<AnimalBackAndForthMovement>(sheep, "speed", 1f, "waypoint", new[] { Obj("SheepPoint1", at: new Vector3(3, 0, 6)).transform, Obj("SheepPoint2", at: new Vector3(3, 0, 3)).transform });
			Add<SheepController>(sheep, "Sheep_Animtion", sheep.GetComponent<Animation>());

			GameObject enemy = Obj("EnemyGoat", tag: "EnemyGoat", at: new Vector3(-3, 0, 3));
			enemy.AddComponent<Animation>();
			enemy.AddComponent<Rigidbody>();
			enemy.AddComponent<Collider>();
			Obj("EnemyGoatSpine", enemy).AddComponent<Rigidbody>();
			Add<EnemyGoatCharacter>(enemy, "m_Animtion", enemy.GetComponent<Animation>());
		}

		GameObject person = Obj("Person", tag: "Character", at: new Vector3(2, 0, -3));
		person.AddComponent<Animator>();
		person.AddComponent<Collider>();
		Obj("Spine", person).AddComponent<Rigidbody>();
		GameObject blood = Prefab("BloodParticle");
		blood.AddComponent<ParticleSystem>();
		Add<HumoidCollision>(person, "BloodParticle", blood);
		Add<RagdollController>(person);

		GameObject aiCar = Obj("AICar", tag: "Car", at: new Vector3(0, 0, 20));
		aiCar.AddComponent<Collider>();
		Add<hoMove>(aiCar, "waypoints", new[] { Obj("CarPoint1", at: new Vector3(0, 0, 30)).transform, Obj("CarPoint2", at: new Vector3(0, 0, 20)).transform });
		Add<CarAIMovementController>(aiCar);

		GameObject car = Obj("Car", tag: "Vehicles", at: new Vector3(-10, 0, -10));
		car.AddComponent<Rigidbody>();
		car.AddComponent<Collider>();
		car.AddComponent<CarController>();
		Add<CarUserControl>(car);
		Add<CarCollisionHandler>(car);
		Obj("JeepCollider", car).AddComponent<Collider>();
		Add<TyreRotate>(Obj("Tyre", car), "speed", 5f);
		Add<BikeTyrerotate>(Obj("BikeTyre", car));

		// Level effects.
		GameObject bonfire = Obj("Bonfire", at: new Vector3(12, 0, 12));
		GameObject blast = Obj("Blast", bonfire, active: false);
		Obj("Piece", blast).AddComponent<Rigidbody>();
		Add<BlastEffect>(bonfire, "blastEffect", blast, "isBoneFire", true);
		GameObject grass = Obj("Grass", at: new Vector3(14, 0, 12));
		GameObject leaves = Obj("Leaves", grass, active: false);
		Obj("Leaf", leaves).AddComponent<Rigidbody>().useGravity = false;
		Add<BlastEffect>(grass, "blastEffect", leaves);
		Add<GlowEffectController>(Obj("Glow", at: new Vector3(-12, 0, 12)));
		GameObject candle = Obj("Candle");
		candle.AddComponent<Light>();
		Add<CandleLight>(candle);
		GameObject cookie = Obj("CookieLight");
		cookie.AddComponent<Light>();
		Add<CycleCookiesTimer>(cookie);
		foreach (string p in new[] { "ParticlesTimer", "ParticlesTouch" }) Obj(p).AddComponent<ParticleSystem>();
		Add<TriggerParticlesTimer>(GameObject.Find("ParticlesTimer"), "delay", 1f, "interval", 3f);
		Add<TriggerParticlesTouch>(GameObject.Find("ParticlesTouch"));
		GameObject soundTouch = Obj("SoundTouch");
		soundTouch.AddComponent<AudioSource>();
		Add<TriggerSoundTouch>(soundTouch);
		GameObject sun = Obj("BetterLight");
		sun.AddComponent<Light>();
		Add<MelneNix.BetterLightScript>(sun);
		Add<MelneNix.loopScript>(Obj("Loop"), "chosenEffect", Prefab("LoopEffect"));
		Add<Rotate>(Obj("Windmill"), "speed", 30f);
		Add<goatrotat>(Obj("GoatStatue"), "speed", 30f);
		Add<ObjectRotationScript>(Obj("RotatingCar"));
		if (!city) Add<ArrowScript>(Obj("Arrow", at: new Vector3(-4, 0, -3)));
	}

	/// <summary>A breakable prop: a parent with its ObjectID and particle, and pieces tagged with the prop's tag.</summary>
	static GameObject Prop(string name, string tag, eOBJECT_TYPE type, Vector3 at)
	{
		GameObject prop = Obj(name, tag: tag, at: at);
		var pieces = new GameObject[3];
		for (int i = 0; i < pieces.Length; i++)
		{
			pieces[i] = Obj(name + "Piece" + (i + 1), prop, tag, at: at + new Vector3(0, i * 0.5f, 0));
			pieces[i].AddComponent<Collider>();
		}
		GameObject particle = Obj(name + "Particle", prop, active: false);
		particle.AddComponent<ParticleSystem>();
		Add<ObjectID>(prop, "mObjectType", type, "objChildren", pieces, "mg_Particle", particle);
		return prop;
	}

	static void Jungle()
	{
		MainCamera(Vector3.zero);
		Add<TaskHandler>(Obj("TaskHandler"), "mFourth", Enumerable.Repeat(1, 9).ToArray());
		foreach (string animal in new[] { "9_Cow", "6_Stag", "13_ZEBRA" }) Obj(animal, tag: "Character");
		Add<hippoScript>(Obj("HIPPOPOTAMUS", tag: "Character"));
		Add<ArrowScript>(Obj("Arrow"));
	}

	// ---- bull game ----

	static void Boot()
	{
		MainCamera(Vector3.zero);
		GameObject configs = Obj("GameConfigs");
		Add<GameConfigs>(configs);
		Add<AndroidInApps>(configs);
		Add<UnityAdsExample>(configs);
	}

	static void BullMenu()
	{
		GameObject canvas = Page(typeof(AllBtnActions), typeof(MenuAnims));
		Add<menubtns>(Obj("menubtns", canvas));
		Sound(canvas);
		GameObject horse = Obj("MenuHorse");
		horse.AddComponent<Animation>().clips = new[] { "runNew", "Horse2ForwardHit", "Horse2Idle1", "Horse2Idle2", "Horse2Eating" }.Select(n => new AnimationClip { name = n }).ToArray();
		GameObject cowBoy = Obj("CowBoy", horse);
		cowBoy.AddComponent<Animation>();
		Add<menuHorseScript>(horse, "horse", horse, "cowBoy", cowBoy, "targetPos", new[] { Obj("HorseTarget1", at: new Vector3(5, 0, 0)), Obj("HorseTarget2", at: new Vector3(10, 0, 0)) });
	}

	static void Sound(GameObject canvas)
	{
		GameObject soundOn = Obj("Soundon", canvas);
		soundOn.AddComponent<Image>();
		Add<SoundOnOffCanvas>(canvas, "Soundon", soundOn);
		Add<soundon_off>(canvas);
	}

	static void BullLoading()
	{
		MainCamera(Vector3.zero);
		Add<Loading>(Obj("Loading"));
		Add<LoadingRotate>(Obj("LoadingWheel"), "speed", 5f);
	}

	static void BullSelectionScene()
	{
		Page(typeof(AllBtnActions), typeof(bullselectionanim), typeof(Bullsbtnnextprev));
		GameObject bulls = Obj("Bulls");
		for (int i = 1; i <= 5; i++)
		{
			GameObject bull = Obj("Bull" + i, bulls, at: new Vector3(i * 3, 0, 0));
			bull.AddComponent<Collider>();
			Add<OnBtnClick>(bull);
		}
	}

	static void LevelSelection()
	{
		GameObject canvas = Page(typeof(AllBtnActions), typeof(levelselanim));
		GameObject levels = Obj("Levels", canvas);
		var cards = new GameObject[15];
		for (int i = 0; i < 15; i++) cards[i] = Obj("level" + (i + 1), levels);
		var fields = new List<object>();
		for (int i = 0; i < 15; i++) { fields.Add("level" + (i + 1)); fields.Add(cards[i]); }
		Add<levellocksnew>(canvas, fields.ToArray());
		Add<Btnprevnext>(canvas, fields.ToArray());
		GameObject swipe = Obj("SwipeManager");
		Add<SwipeManager>(swipe, "obj", Enumerable.Range(1, 15).Select(i => Obj("card" + i, swipe).transform).ToArray());
	}

	static void MainLevel()
	{
		MainCamera(new Vector3(0, 5, -10));
		GameObject canvas = Obj("Canvas");
		GameObject counter = Obj("CounterText", canvas);
		counter.AddComponent<Text>();
		GameObject timer = Obj("TimerText", canvas);
		timer.AddComponent<Text>();
		Add<LevelTargetmanager>(canvas, "CounterText", counter.GetComponent<Text>());
		Add<TimeManager>(canvas, "TimerText", timer.GetComponent<Text>());
		Add<pausemenu>(canvas, "ResumeMenuParent", Obj("ResumeMenuParent", canvas, active: false), "Pausemenu", Obj("Pausemenu", canvas));

		var players = new List<object>();
		for (int i = 1; i <= 5; i++)
		{
			GameObject bull = Obj("Player" + i, tag: "GOAT");
			bull.AddComponent<Animator>();
			bull.AddComponent<Rigidbody>();
			bull.AddComponent<Animation>().clips = new[] { new AnimationClip { name = "Attack" } };
			Add<BullAttackAnim>(bull);
			players.Add("Player" + i); players.Add(bull);
		}
		var spawner = new List<object>(players);
		for (int i = 1; i <= 15; i++)
		{
			spawner.Add("Level" + i); spawner.Add(Obj("Level" + i, active: false));
			spawner.Add("help" + i); spawner.Add(Obj("help" + i, canvas, active: false));
			spawner.Add("spawnPoint" + i); spawner.Add(Obj("spawnPoint" + i, at: new Vector3(i, 0, 0)).transform);
		}
		Add<VehicleSpawner1>(Obj("VehicleSpawner"), spawner.ToArray());
		Add<BullSelection>(Obj("BullSelection"), "Charecter1", players[1], "Charecter2", players[3], "Charecter4", players[7], "Charecter3", players[5], "Charecter5", players[9]);

		GameObject blood = Obj("BloodParticle");
		blood.AddComponent<ParticleSystem>();
		GameObject fire = Obj("FireExplosion");
		fire.AddComponent<ParticleSystem>();
		// Five targets of each tag, enough for the level that wants the most.
		foreach (var target in new[] { ("Villager", "Human"), ("Biker", "Bike"), ("Jeep", "Car") })
			for (int i = 1; i <= 5; i++)
			{
				GameObject t = Obj(target.Item1 + i, tag: target.Item2, at: new Vector3(i, 0, 5));
				t.AddComponent<Collider>();
				Add<charecterDestroy>(t);
			}
		Mover<charmovement>("Walker", new Vector3(0, 0, 10));
		Mover<car2movement>("Car2", new Vector3(0, 0, 12));
		Mover<carmovementfrontback>("CarFrontBack", new Vector3(0, 0, 14));
		Mover<Enemy1movememt>("Enemy1", new Vector3(0, 0, 16));
		Mover<enemy3movement>("Enemy3", new Vector3(0, 0, 18));
		Add<carmove>(Obj("CarFollower"), "speed", 2f, "target", Obj("CarFollowerTarget", at: new Vector3(0, 0, 30)).transform);
		GameObject walker = Obj("CharMoving");
		walker.AddComponent<Animator>();
		Add<charmoving>(walker, "dest", Obj("CharMovingDest", at: new Vector3(5, 0, 0)), "speed", 2f);
	}

	/// <summary>A mover shuttling between two points ten units apart.</summary>
	static void Mover<T>(string name, Vector3 at) where T : Component
	{
		GameObject go = Obj(name, at: at);
		Add<T>(go, "speed", 2f, "Charecter", go, "pointA", Obj(name + "PointA", at: at), "pointB", Obj(name + "PointB", at: at + new Vector3(10, 0, 0)));
	}

	/// <summary>A uGUI page: the camera, and a Canvas holding the page's scripts.</summary>
	static GameObject Page(params Type[] scripts)
	{
		MainCamera(Vector3.zero);
		GameObject canvas = Obj("Canvas");
		foreach (Type script in scripts) Fill(canvas.AddComponent(script));
		return canvas;
	}

	static void Win() { Add<completebtnaction>(Obj("completebtnaction", Page(typeof(AllBtnActions), typeof(completeanim), typeof(LevelCompleteAnim), typeof(winanim)))); }

	static void Fail()
	{
		GameObject canvas = Page(typeof(AllBtnActions), typeof(LevelFailAnim));
		Add<failanim>(Obj("failanim", canvas));
		Add<failbtns>(Obj("failbtns", canvas));
	}

	static void Store() { Add<storebtns>(Obj("storebtns", Page(typeof(AllBtnActions), typeof(StoreAnims), typeof(storeanim)))); }

	static void Settings() { Sound(Page(typeof(settingsbtns), typeof(settingsanim))); }

	static void HorseSelection()
	{
		Page(typeof(goatselanim), typeof(goatselectionbtns), typeof(ModeSelAnim), typeof(CheckHorseLocks), typeof(CheckLockTheme));
		GameObject horses = Obj("Horses");
		foreach (string arrow in new[] { "RArrow", "LArrow" })
		{
			GameObject a = Obj(arrow);
			a.AddComponent<Collider>();
			Add<HorseSel>(a, "Horses", horses);
		}
	}
}
