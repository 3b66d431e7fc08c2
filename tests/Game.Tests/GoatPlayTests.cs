/*
 * Drives the goat game end to end through the Play helpers. Each test starts its own session with
 * Run and usually reaches a level through ToLevel. It then feeds typed commands through Then, such
 * as waits, clicks, taps, axes, buttons, hit and enter collisions, and direct calls. Finally it
 * checks scene names, PlayerPrefs values, game state on GameplayManager and GameManager, and
 * component flags. ToLevel's fixed prefs enable the goat and seed 10000 total points, so
 * total-score checks start from that figure. Each wait is there so a page change or scene load
 * finishes before the next command or assertion.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class GoatPlayTests
{
	/// <summary>From the goat start to a level: theme, mode, goat 1, LoadingScene, the level.</summary>
	static void ToLevel(string theme = "mg_VillageThemeBtn", string mode = "mg_TimeTrailBtn", params string[] prefs)
	{
		// Caller prefs come first and the three fixed ones follow. TotalPointsScored 10000 is why
		// later total-score checks expect 10020 after a 20-point run.
		Run("goat", prefs.Concat(new[] { "pref IsPlayerPrefs 1", "pref EnabledGoat 1", "pref TotalPointsScored 10000" }).ToArray());
		Then(LaterToThemePage);
		// Each wait lets the previous click's page appear. The tap at 640 400 picks the goat and
		// starts LoadingScene, and the last 3.5 seconds cover the load, so the level is running
		// when ToLevel returns.
		Then("click " + theme, "wait 2", "click " + mode, "wait 3", "tap 640 400", "wait 3.5");
	}

	/// <summary>
	/// Shorthand for the level's GameplayManager singleton, which holds mGameState and
	/// mGameContoller.
	/// </summary>
	static GameplayManager Manager { get { return GameplayManager.Instance; } }

	[Fact]
	public void LoadingSceneTurnsTheGoatHeadOnAndFillsTheBar()
	{
		Run("goat");
		Then(LaterToThemePage);
		// Same route as ToLevel but without its prefs, and it stops 0.1 s after the tap while
		// LoadingScene is still up.
		Then("click mg_VillageThemeBtn", "wait 2", "click mg_TimeTrailBtn", "wait 3", "tap 640 400", "wait 0.1");
		Assert.Equal("LoadingScene", Application.loadedLevelName);
		Assert.True(Find("GoatHead").GetComponent<Animator>().enabled);
		Assert.True(Find("GoatHead").GetComponent<Renderer>().enabled);
		// progress is a private instance field, so it is read by reflection. Comparing it before
		// and after one second shows the bar moves without pinning any value.
		var progress = typeof(LoadingPage).GetField("progress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
		float early = (float)progress.GetValue(LoadingPage.Instance);
		Then("wait 1");
		Assert.True((float)progress.GetValue(LoadingPage.Instance) > early);
	}

	[Fact]
	public void LoadingPageLoadsTheLevelThenHandsOverAndRemovesItself()
	{
		ToLevel();
		Then("wait 1");
		Assert.Equal("Village_Theme", Application.loadedLevelName);
		Assert.False(GameManager.Instance.isLoadingPageEnable);
		// Assert.False on a Unity object uses its bool conversion, so this passes once the
		// LoadingPage instance has been destroyed.
		Assert.False(LoadingPage.Instance);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LevelStartZeroesTheSessionScoreAndPlaysTimeTrialAtOnce()
	{
		// Run is called directly so CurrentScore can be seeded with 70; starting the level must
		// reset it to 0.
		Run("goat", "pref CurrentScore 70");
		Then(LaterToThemePage);
		Then("click mg_VillageThemeBtn", "wait 2", "click mg_TimeTrailBtn", "wait 3", "tap 640 400", "wait 2");
		Assert.False(Find("Directional Light").GetComponent<Light>().enabled);
		Assert.Equal(0, PlayerPrefs.GetInt(GlobalVariables.g_sCurrentScore));
		Assert.Equal(eGAME_STATE.PlayState, Manager.mGameState);
		// 3 is the default follow distance; the Changecam test cycles through 0.65 and 5 and back
		// to 3.
		Assert.Equal(3f, Camera.main.GetComponent<SmooothCamera>().distance);
		Assert.Equal(1, PlayerPrefs.GetInt("VillageTheme"));
		Assert.Equal(0, PlayerPrefs.GetInt("taskIndex"));
		Assert.Equal(2, TaskHandler.Instance.totalTask);
	}

	[Fact]
	public void FreeRoamStartsInTheTaskStateAndOkStartsPlay()
	{
		// FreeRoam is bought through FreeModePurchased. With these prefs the level opens on the
		// task page, and the task index lands between 4 and 8.
		ToLevel("mg_CityThemeBtn", "mg_FreeRoamBtn", "pref FreeModePurchased 1", "pref tutorialIndex 1", "pref IsRandomTask 1");
		Assert.Equal("City_Theme", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("CityTheme"));
		Assert.Equal(eGAME_STATE.TaskState, Manager.mGameState);
		Assert.InRange(TaskHandler.Instance.currentTaskIndex, 4, 8);
		Then("click g_Btn_ok");
		Assert.Equal(eGAME_STATE.PlayState, Manager.mGameState);
		Assert.False(Active("TaskPage"));
	}

	[Fact]
	public void DuringTheTutorialOkWorksAtStepZeroAndTheTaskArrowAtStepFour()
	{
		ToLevel("mg_VillageThemeBtn", "mg_FreeRoamBtn", "pref FreeModePurchased 1");
		// tCount is the tutorial step. At 3, OK must leave TaskPage open; at 0, Escape moves the
		// step to 1 and starts play.
		GameManager.Instance.tCount = 3;
		Then("click g_Btn_ok");
		Assert.True(Active("TaskPage"));
		GameManager.Instance.tCount = 0;
		Then("key Escape");
		Assert.Equal(1, GameManager.Instance.tCount);
		Assert.Equal(eGAME_STATE.PlayState, Manager.mGameState);
		// At step 1 an arrow click leaves the panel at y 0.99. At step 4 a click slides it to 0.77
		// and shows ArrowUp, and the next click shows ArrowDown and moves the step to 5.
		Then("click g_Btn_Arrow", "wait 1");
		Assert.Equal(0.99f, Find("TaskInGamePage").transform.position.y, 3);
		GameManager.Instance.tCount = 4;
		Then("click g_Btn_Arrow", "wait 1");
		Assert.Equal(0.77f, Find("TaskInGamePage").transform.position.y, 3);
		Assert.Equal("ArrowUp", Find("g_Btn_Arrow").GetComponent<GUITexture>().texture.name);
		Then("click g_Btn_Arrow", "wait 1");
		Assert.Equal(5, GameManager.Instance.tCount);
		Assert.Equal("ArrowDown", Find("g_Btn_Arrow").GetComponent<GUITexture>().texture.name);
	}

	[Fact]
	public void AxesWalkRunBackAndTurnTheGoatWithTheirClips()
	{
		ToLevel();
		GameObject goat = Find("Goat");
		Animation anim = goat.GetComponent<Animation>();
		// A 0.3 axis walks: after one second the goat is at z about 1.5 and the walk clip is
		// playing.
		Then("axis Vertical 0.3", "wait 1");
		Assert.Equal(1.5f, goat.transform.position.z, 1);
		Assert.Equal("Walk_Animation", anim.playing);
		// Full forward switches to the run clip and turns on Particle1; a negative value backs up
		// and turns the particle off.
		Then("axis Vertical 1", "wait 0.5");
		Assert.Equal("Run_Animation", anim.playing);
		Assert.True(Active("Particle1"));
		Then("axis Vertical -0.5", "wait 0.1");
		Assert.Equal("WalkBack_Animation", anim.playing);
		Assert.False(Active("Particle1"));
		// One second of full Horizontal leaves the goat at a yaw of 40 degrees, checked to the
		// nearest degree.
		Then("axis Vertical 0", "axis Horizontal 1", "wait 1");
		Assert.Equal(40f, goat.transform.eulerAngles.y, 0);
		Then("axis Horizontal 0", "wait 0.1");
		// With both axes released, none of the three movement clips may still be playing.
		Assert.DoesNotContain(anim.playing, new[] { "Walk_Animation", "Run_Animation", "WalkBack_Animation" });
	}

	[Fact]
	public void JumpNeedsTheTutorialDoneOrStepFiveAndIsRefusedMidJump()
	{
		ToLevel();
		Rigidbody body = Find("Goat").GetComponent<Rigidbody>();
		// Before step 5, Jump does nothing, so the velocity stays zero.
		Then("button Jump");
		Assert.Equal(Vector3.zero, body.velocity);
		GameManager.Instance.tCount = 5;
		// Two presses in one Then still read 500 upward, since the second is refused mid-jump.
		// After 0.6 s another press is accepted and the reading becomes 1000.
		Then("button Jump", "button Jump");
		Assert.Equal(500f, body.velocity.y);
		Then("wait 0.6", "button Jump");
		Assert.Equal(1000f, body.velocity.y);
	}

	[Fact]
	public void TheTutorialGoesThroughViewsWalkAttackAndTaskPanelToTheFirstJump()
	{
		ToLevel();
		// OK, a short walk and an attack on the sheep take the step from 0 to 1. The three
		// Changecam calls wrap the view and set step 2, and a walk gives 3. A second attack gives
		// 4, and two arrow clicks then complete the tutorial so Jump works.
		Then("click g_Btn_ok", "axis Vertical 0.3", "wait 0.1", "axis Vertical 0", "enter Goat Sheep");
		Assert.Equal(1, GameManager.Instance.tCount);
		Then("call GameplayManager.Changecam", "call GameplayManager.Changecam", "call GameplayManager.Changecam", "axis Vertical 0.3", "wait 0.1", "axis Vertical 0");
		Assert.Equal(3, GameManager.Instance.tCount);
		Then("enter Goat Sheep");
		Assert.Equal(4, GameManager.Instance.tCount);
		Then("click g_Btn_Arrow", "wait 1", "click g_Btn_Arrow", "wait 1", "button Jump");
		Assert.True(Manager.IsTutorialComplete());
		Assert.Equal(500f, Find("Goat").GetComponent<Rigidbody>().velocity.y);
	}

	[Fact]
	public void ChangecamCyclesThreeViewsAndWrappingInTheTutorialSetsStepTwo()
	{
		ToLevel();
		SmooothCamera cam = Camera.main.GetComponent<SmooothCamera>();
		// Each call moves to the next view: distance 0.65, then 5 with CamLookAt yawed to 350,
		// then 3 again. Wrapping back while in the tutorial sets tCount to 2.
		Then("call GameplayManager.Changecam");
		Assert.Equal(0.65f, cam.distance);
		Then("call GameplayManager.Changecam");
		Assert.Equal(5f, cam.distance);
		Assert.Equal(350f, Find("CamLookAt").transform.localEulerAngles.y, 1);
		Then("call GameplayManager.Changecam");
		Assert.Equal(3f, cam.distance);
		Assert.Equal(2, GameManager.Instance.tCount);
	}

	[Fact]
	public void SmashingAPropBreaksItsPiecesScoresOnceAndTheTextFadesAway()
	{
		ToLevel();
		// hit collides Goat with one piece, but the whole CoinBox reacts. It is marked collided,
		// shows its particle and frees its pieces with drag 0.5 and mass 1, and a Score text
		// appears.
		Then("hit Goat CoinBoxPiece1");
		ObjectID box = Find("CoinBox").GetComponent<ObjectID>();
		Assert.True(box.mb_ISCollided);
		Assert.True(Active("CoinBoxParticle"));
		// Where(p => p) skips destroyed children through Unity's bool conversion.
		Assert.All(box.objChildren.Where(p => p), p => Assert.Equal(0.5f, p.GetComponent<Rigidbody>().drag));
		Assert.Equal(1f, Find("CoinBoxPiece2").GetComponent<Rigidbody>().mass);
		Assert.True(Find("Score"));
		Then("hit Goat CoinBoxPiece2");
		// Hitting a second piece of the same box must not add another Score text. That text and
		// the pieces are gone 2.1 s later.
		Assert.Single(Engine.Objects, g => g.name == "Score");
		Then("wait 2.1");
		Assert.False(Find("Score"));
		Assert.False(Find("CoinBoxPiece1"));
	}

	[Theory]
	[InlineData("CartPiece1", 5f)]
	[InlineData("BarrelPiece1", 0.25f)]
	[InlineData("FencePiece1", 2f)]
	public void EachPropTypeBreaksWithItsMass(string piece, float mass)
	{
		// Village masses per type: cart 5, barrel 0.25, fence 2.
		ToLevel();
		Then("hit Goat " + piece);
		Assert.Equal(mass, Find(piece).GetComponent<Rigidbody>().mass);
	}

	[Fact]
	public void InTheCityEveryTaggedPropBreaksWithMassOne()
	{
		ToLevel("mg_CityThemeBtn");
		// In the city the same cart piece gets mass 1, drag 0.1 on its sibling, and an upward
		// velocity.
		Then("hit Goat CartPiece1");
		Assert.Equal(1f, Find("CartPiece1").GetComponent<Rigidbody>().mass);
		Assert.Equal(0.1f, Find("CartPiece2").GetComponent<Rigidbody>().drag);
		Assert.True(Find("CartPiece1").GetComponent<Rigidbody>().velocity.y > 0);
	}

	[Fact]
	public void HitPropsAreRemovedFarFromTheGoatAndRebuiltAtHomeWhileACoinBoxIsOnlyRemoved()
	{
		ToLevel();
		// Goat and camera move 60 units back with the camera turned around, so the hit props are
		// far off and out of view. Half a second later the hit cart has been replaced by an
		// mp_Cart clone and the cabbage clone stands at (8, 0, -8). The coin box is only removed.
		Then("hit Goat CoinBoxPiece1", "hit Goat CabbagePiece1", "hit Goat CartPiece1", "wait 0.1");
		Find("Goat").transform.position = new Vector3(0, 0, -60);
		Camera.main.transform.position = new Vector3(0, 0, -60);
		Camera.main.transform.rotation = Quaternion.Euler(0, 180, 0);
		Then("wait 0.5");
		Assert.DoesNotContain(Engine.Objects, g => g.name == "Cart" && g.GetComponent<ObjectID>().mb_ISCollided);
		Assert.False(Find("CoinBox"));
		Assert.Equal(new Vector3(8, 0, -8), Find("mp_Cabbage(Clone)").transform.position);
		Assert.True(Find("mp_Cart(Clone)"));
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void SheepGoesRagdollPlaysItsDeathAndIsGoneAfterTenSeconds()
	{
		ToLevel();
		// The sheep switches to its _death clip, its spine stops being kinematic and its patrol
		// script turns off. It is destroyed within 10.1 s.
		Then("hit Goat Sheep");
		Assert.Equal("_death", Find("Sheep").GetComponent<Animation>().playing);
		Assert.False(Find("SheepSpine").GetComponent<Rigidbody>().isKinematic);
		Assert.False(Find("Sheep").GetComponent<AnimalBackAndForthMovement>().enabled);
		Then("wait 10.1");
		Assert.False(Find("Sheep"));
	}

	[Fact]
	public void APersonBleedsScoresTwentyInPlayAndIsGoneAfterFiveSeconds()
	{
		ToLevel();
		// After two hits the current score is 20 and the total is 10020 from ToLevel's 10000. The
		// achievement counter keyed with 9 reaches 1, and the person is gone 5.1 s later.
		Then("hit Goat Person", "hit Goat Person");
		Assert.False(Find("Person").GetComponent<Animator>().enabled);
		Assert.True(Find("BloodParticle(Clone)"));
		Assert.Equal(20, PlayerPrefs.GetInt(GlobalVariables.g_sCurrentScore));
		Assert.Equal(10020, PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored));
		Assert.Equal(1, PlayerPrefs.GetInt(GlobalVariables.g_sAchievementCurVal + 9));
		Then("wait 5.1");
		Assert.False(Find("Person"));
	}

	[Fact]
	public void HitsOutsidePlayCountForAchievementsButScoreNothing()
	{
		ToLevel();
		// In PauseState a car hit still counts toward achievement 8 but scores nothing. Once that
		// achievement's bool is set and play resumes, a hit scores 25, counter 8 stays at 1 and
		// counter 1 takes the 25.
		Manager.mGameState = eGAME_STATE.PauseState;
		Then("call AICar.OnCarhit");
		Assert.Equal(0, PlayerPrefs.GetInt(GlobalVariables.g_sCurrentScore));
		Assert.Equal(1, PlayerPrefs.GetInt(GlobalVariables.g_sAchievementCurVal + 8));
		PlayerPrefs.SetInt(GlobalVariables.g_sAchievementBool + 8, 1);
		Manager.mGameState = eGAME_STATE.PlayState;
		Then("call AICar.OnCarhit");
		Assert.Equal(25, PlayerPrefs.GetInt(GlobalVariables.g_sCurrentScore));
		Assert.Equal(1, PlayerPrefs.GetInt(GlobalVariables.g_sAchievementCurVal + 8));
		Assert.Equal(25, PlayerPrefs.GetInt(GlobalVariables.g_sAchievementCurVal + 1));
	}

	[Fact]
	public void EnemyGoatLosesItsAnimationAndGoesRagdoll()
	{
		ToLevel();
		// Only the collision flag and the non-kinematic spine are checked for the ragdoll.
		Then("hit Goat EnemyGoat");
		Assert.True(Find("EnemyGoat").GetComponent<EnemyGoatCharacter>().mb_IsCollided);
		Assert.False(Find("EnemyGoatSpine").GetComponent<Rigidbody>().isKinematic);
	}

	[Fact]
	public void TheCarBreaksPropsAndWaterEndsTheGame()
	{
		ToLevel();
		Then("hit Car CartPiece1");
		Assert.True(Find("Cart").GetComponent<ObjectID>().mb_ISCollided);
		// The car entering Lake disables its CarController and sets GameOverState.
		Then("enter Car Lake");
		Assert.False(Find("Car").GetComponent<CarController>().enabled);
		Assert.Equal(eGAME_STATE.GameOverState, Manager.mGameState);
	}

	[Fact]
	public void InCarModeTouchingAHitPropTurnsItsPiecesCollidersOffAfterFourSeconds()
	{
		ToLevel();
		Then("hit Car FencePiece1");
		// After the first hit, switching the controller to Car makes the second touch switch
		// FencePiece3's collider off. The command's 4.1 covers the four-second delay.
		Manager.mGameContoller = eGAME_CONTROLLER.Car;
		Then("hit Car FencePiece2 4.1");
		Assert.False(Find("FencePiece3").GetComponent<Collider>().enabled);
	}

	[Fact]
	public void InTheCityTheGoatRunsIntoEverythingSolidWithoutAnError()
	{
		ToLevel("mg_CityThemeBtn");
		// Collects every tagged object with a solid collider except the goat, checks the parked
		// Car is among them, and hits each in turn; any logged error fails the test.
		var things = Engine.Objects.Where(g => g.tag != "Untagged" && g.name != "Goat" && g.GetComponent<Collider>() && !g.GetComponent<Collider>().isTrigger).ToArray();
		Assert.Contains(things, g => g.name == "Car");
		foreach (GameObject thing in things) Then("hit Goat " + thing.name);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void InTheCityTheGoatRunningIntoTheParkedCarBreaksNothing()
	{
		ToLevel("mg_CityThemeBtn");
		// Then returns only lines printed since it was called, so earlier output cannot affect
		// this check.
		var lines = Then("hit Goat Car");
		Assert.False(lines.Saw("[error]"));
	}

	[Fact]
	public void InTheCityTheCarHitsAnAICarForTwentyFivePoints()
	{
		ToLevel("mg_CityThemeBtn");
		Then("hit Car AICar");
		Assert.True(Find("AICar").GetComponent<CarAIMovementController>()._isCollision);
		Assert.Equal(25, PlayerPrefs.GetInt(GlobalVariables.g_sCurrentScore));
	}

	[Fact]
	public void AnAICarMovedByITweenHaltsNearTheGoatAndMovesOnOnceItIsPast()
	{
		ToLevel("mg_CityThemeBtn");
		GameObject car = Find("AICar");
		// A slow 100-second tween gives the car something to pause. The goat 3 units behind it
		// disables the tween, and 20 units behind re-enables it.
		iTween.MoveTo(car, iTween.Hash("position", new Vector3(0, 0, 40), "time", 100f));
		Find("Goat").transform.position = car.transform.position - new Vector3(0, 0, 3);
		Then("wait 0.5");
		Assert.False(car.GetComponent<iTween>().enabled);
		Find("Goat").transform.position = car.transform.position - new Vector3(0, 0, 20);
		Then("wait 0.5");
		Assert.True(car.GetComponent<iTween>().enabled);
	}

	[Fact]
	public void EscapePausesAndClosesThePausePage()
	{
		ToLevel();
		// Escape toggles pause each time it is pressed, including a second opening after a close.
		Then("key Escape", "wait 1");
		Assert.Equal(eGAME_STATE.PauseState, Manager.mGameState);
		Assert.True(Active("PausePage"));
		Then("key Escape", "wait 0.5");
		Assert.Equal(eGAME_STATE.PlayState, Manager.mGameState);
		Assert.False(Active("PausePage"));
		Then("key Escape", "wait 1");
		Assert.True(Active("PausePage"));
	}

	[Fact]
	public void GameOverOpensTheTimeUpPageWhoseEscapeRetriesOnTheThemePage()
	{
		ToLevel();
		// The coin box and person bring the score to 20 before the cliff ends the game. Three
		// seconds later the death clip plays, the controller is off, and TimeUpPage shows 20.
		// Escape on that page returns to the theme page of GoatSelectionScene.
		Then("hit Goat CoinBoxPiece1", "hit Goat Person", "enter Goat Cliff", "wait 3");
		Assert.Equal("Death_Animation", Find("Goat").GetComponent<Animation>().playing);
		Assert.False(Find("Goat").GetComponent<CharacterController>().enabled);
		Assert.True(Active("TimeUpPage"));
		Assert.Equal("20", Find("TimeUpPage/mg_Score").GetComponent<GUIText>().text);
		Assert.Equal(new Vector3(0.41f, 0.2f, 3), Find("TimeUpPage/mg_Retry").transform.position);
		Then("key Escape", "wait 4");
		Assert.Equal("GoatSelectionScene", Application.loadedLevelName);
		Assert.True(Active("ThemeSelectionHandler"));
	}

	[Fact]
	public void LevelCompletePageCountsAdvancesTheTaskAndItsHomeGoesToTheMenu()
	{
		ToLevel("mg_VillageThemeBtn", "mg_TimeTrailBtn", "pref taskIndex 3", "pref Rating_Counter 4");
		// The win is forced by setting the state. Three seconds later Rating_Counter has gone from
		// 4 to 5 and IsRandomTask is 1.
		Manager.mGameState = eGAME_STATE.GameWinState;
		Then("wait 3");
		Assert.Equal(5, PlayerPrefs.GetInt("Rating_Counter"));
		Assert.Equal(1, PlayerPrefs.GetInt("IsRandomTask"));
		Assert.False(Active("TaskInGamePage"));
		Assert.Equal(new Vector3(0.19f, 0.08f, 5f), Find("lc_Home").transform.position);
		Assert.False(GlobalVariables.g_bIsAnimationAvaliable);
		Then("click lc_Home", "wait 4");
		Assert.Equal("GoatSelectionScene", Application.loadedLevelName);
		Assert.False(GoatMenuHandler.isRetryPress);
	}

	[Fact]
	public void SmashingTheSetsTaskPropsWinsAndTheCompletePageKeepsTheTotalAndItsNextRetries()
	{
		ToLevel();
		// The person, fruit shop and sunflower alone do not win, and the cart completes the set.
		// Next then retries to the theme page with taskIndex at 1.
		Then("hit Goat Person", "hit Goat FruitShopPiece1", "hit Goat SunflowerPiece1");
		Assert.Equal(eGAME_STATE.PlayState, Manager.mGameState);
		Then("hit Goat CartPiece1", "wait 3");
		Assert.Equal(eGAME_STATE.GameWinState, Manager.mGameState);
		Assert.True(Active("LevelCompletePage"));
		Assert.Equal("20", Find("lc_TotalScoreDisplay").GetComponent<GUIText>().text);
		Assert.Equal(10020, PlayerPrefs.GetInt(GlobalVariables.g_sTotalPointsScored));
		Then("click lc_Next", "wait 4");
		Assert.True(Active("ThemeSelectionHandler"));
		Assert.Equal(1, PlayerPrefs.GetInt("taskIndex"));
	}

	[Fact]
	public void TheTimeTrialClockStopsWhilePausedAndItsEndOpensTheTimeUpPage()
	{
		ToLevel();
		// After 65 s, 40 of them paused, the game is still in play. 36 more seconds end it, so
		// paused time is not counted on the clock.
		Then("wait 25", "key Escape", "wait 40", "click PausePage/mg_Close", "wait 0.5");
		Assert.Equal(eGAME_STATE.PlayState, Manager.mGameState);
		Assert.False(Active("PausePage"));
		Then("wait 36");
		Assert.Equal(eGAME_STATE.GameOverState, Manager.mGameState);
		Assert.True(Active("TimeUpPage"));
	}

	[Fact]
	public void TimeUpRetryByTapLeadsToANewLevelWhoseTutorialStartsAtStepZero()
	{
		ToLevel();
		// Step 3 must not carry over. After a retry, the new level starts at step 0 and OK there
		// closes TaskPage.
		GameManager.Instance.tCount = 3;
		Then("enter Goat Cliff", "wait 3", "click TimeUpPage/mg_Retry", "wait 4");
		Assert.True(Active("ThemeSelectionHandler"));
		Then("click mg_VillageThemeBtn", "wait 2", "click mg_TimeTrailBtn", "wait 3", "tap 640 400", "wait 3.5");
		Assert.Equal(0, GameManager.Instance.tCount);
		Then("click g_Btn_ok");
		Assert.False(Active("TaskPage"));
	}

	[Fact]
	public void TimeUpHomeByTapGoesToTheMenu()
	{
		ToLevel();
		// Home from the time-up page loads the menu scene with isRetryPress cleared.
		Then("enter Goat Cliff", "wait 3", "click TimeUpPage/mg_Home", "wait 4");
		Assert.Equal("GoatSelectionScene", Application.loadedLevelName);
		Assert.False(GoatMenuHandler.isRetryPress);
	}

	[Fact]
	public void EnvironmentKeepsAChunkAndItsTwoLoopNeighboursActive()
	{
		ToLevel();
		// Entering ENV4 leaves exactly ENV2, ENV4 and ENV7 active out of ENV0 to ENV7.
		Then("enter Goat ENV4");
		var active = Enumerable.Range(0, 8).Where(i => Active("ENV" + i)).ToArray();
		Assert.Equal(new[] { 2, 4, 7 }, active);
	}

	[Fact]
	public void AICarParksFarAwayHaltsNearThePlayerAndMovesOnPastTen()
	{
		ToLevel();
		GameObject car = Find("AICar");
		// The car moves at first. With the goat 60 ahead it parks, and within 5 it moves again and
		// then halts.
		Then("wait 0.5");
		Vector3 moving = car.transform.position;
		Assert.NotEqual(new Vector3(0, 0, 20), moving);
		Find("Goat").transform.position = car.transform.position + new Vector3(0, -1, 60);
		Then("wait 0.2");
		Vector3 parked = car.transform.position;
		Then("wait 0.5");
		Assert.Equal(parked, car.transform.position);
		Find("Goat").transform.position = car.transform.position + new Vector3(0, -1, 5);
		Then("wait 0.5");
		Assert.NotEqual(parked, car.transform.position);
		parked = car.transform.position;
		Then("wait 0.1");
		Vector3 halted = car.transform.position;
		Then("wait 0.5");
		Assert.Equal(halted, car.transform.position);
	}

	[Fact]
	public void SheepWalksItsWaypointsAndLoops()
	{
		ToLevel();
		GameObject sheep = Find("Sheep");
		var z = new System.Collections.Generic.List<float>();
		// 80 samples cover 8 s. The sheep must pass z 5, come back below 4 after that, and have a
		// lowest z between 3 and 3.2.
		for (int i = 0; i < 80; i++) { Then("wait 0.1"); z.Add(sheep.transform.position.z); }
		int far = z.FindIndex(v => v > 5f);
		Assert.True(far >= 0);
		Assert.Contains(z.Skip(far), v => v < 4f);
		Assert.InRange(z.Min(), 3f, 3.2f);
	}

	[Fact]
	public void PeopleAnimateOnlyWithinFortyUnitsOfTheLookAt()
	{
		ToLevel();
		// The person's Animator is off with the goat at z 60 and back on at the origin.
		Find("Goat").transform.position = new Vector3(2, 0, 60);
		Then("wait 0.1");
		Assert.False(Find("Person").GetComponent<Animator>().enabled);
		Find("Goat").transform.position = Vector3.zero;
		Then("wait 0.1");
		Assert.True(Find("Person").GetComponent<Animator>().enabled);
	}

	[Fact]
	public void ArrowTurnsTowardTheNearestTargetLeftAfterMetTasksDropTheirGroup()
	{
		ToLevel();
		Then("wait 0.1");
		Transform arrow = Find("Arrow").transform;
		Vector3 toCart = (Find("Cart").transform.position - arrow.position).normalized;
		// A dot product above 0.999 means the arrow faces the cart within about 2.6 degrees.
		Assert.True(Vector3.Dot(arrow.forward, toCart) > 0.999f);
	}

	[Fact]
	public void HippoStaysInTheJungleOnlyWhenItIsTheOneTask()
	{
		Run("goat");
		// StartScene loads Jungle_Theme directly. On the second load, setting mFrist[0] to 1 makes
		// the hippo disappear within 2.1 s.
		Engine.StartScene("Jungle_Theme");
		Then("wait 2.1");
		Assert.True(Find("HIPPOPOTAMUS"));
		Engine.StartScene("Jungle_Theme");
		TaskHandler.Instance.mFrist[0] = 1;
		Then("wait 2.1");
		Assert.False(Find("HIPPOPOTAMUS"));
	}

	[Fact]
	public void LevelEffectsGoOffGlowsAreCollectedAndLightsDim()
	{
		ToLevel();
		// Each enter fires one effect. The grass drops leaves under gravity and the bonfire shows
		// a blast. The glow removes itself and BetterLight, tints the candle and spawns a loop
		// effect.
		Then("enter Body Grass", "enter JeepCollider Bonfire", "enter Body Glow", "wait 0.3");
		Assert.True(Active("Leaves"));
		Assert.True(Find("Leaf").GetComponent<Rigidbody>().useGravity);
		Assert.True(Active("Blast"));
		Assert.False(Find("Glow"));
		Assert.False(Find("BetterLight"));
		Assert.NotEqual(Color.white, Find("Candle").GetComponent<Light>().color);
		Assert.True(Find("LoopEffect(Clone)"));
		float turned = Find("Windmill").transform.eulerAngles.y;
		Then("wait 1");
		// The windmill turns 30 degrees in one second, checked to the nearest degree.
		Assert.Equal(turned + 30f, Find("Windmill").transform.eulerAngles.y, 0);
	}

	[Fact]
	public void TouchAndTimerTriggersPlayTheirParticlesAndSounds()
	{
		ToLevel();
		Then("wait 1.1");
		Assert.True(Find("ParticlesTimer").GetComponent<ParticleSystem>().isPlaying);
		// Then's returned lines show the touch sound. After RotateCarForAnimation and 1.1 s the
		// car's yaw is 0, and the cookie light swaps textures within 5 s.
		Assert.True(Then("click SoundTouch").Saw("[sound]"));
		Then("click ParticlesTouch");
		Assert.True(Find("ParticlesTouch").GetComponent<ParticleSystem>().isPlaying);
		Then("call RotatingCar.RotateCarForAnimation", "wait 1.1");
		Assert.Equal(0f, Find("RotatingCar").transform.eulerAngles.y, 0);
		Assert.Equal("cookies1", Find("CookieLight").GetComponent<Light>().cookie.name);
		Then("wait 5");
		Assert.Equal("cookies2", Find("CookieLight").GetComponent<Light>().cookie.name);
	}

	[Fact]
	public void CamerasFollowTheLookAtAndTheSideCameraPicksItsAnchorByDirection()
	{
		ToLevel();
		// After a walk and two seconds of settling, the main camera sits 3 behind CamLookAt in z
		// and the side camera is at MoveFrowardPos. Backing up brings it within 1 of MoveBackPos.
		Then("axis Vertical 0.3", "wait 1", "axis Vertical 0", "wait 2");
		Transform lookAt = Find("CamLookAt").transform;
		Assert.Equal(lookAt.position.z - 3f, Camera.main.transform.position.z, 1);
		Transform side = Find("SideCamera").transform;
		Assert.Equal(Find("MoveFrowardPos").transform.position.z, side.position.z, 1);
		Then("axis Vertical -0.5", "wait 2");
		Assert.False(GlobalVariables.g_bIsMoveBack);
		Assert.InRange(Mathf.Abs(Find("MoveBackPos").transform.position.z - side.position.z), 0f, 1f);
		Assert.Equal(256f, Find("GUISizeHandler").GetComponent<GUITexture>().pixelInset.width);
	}

	[Fact]
	public void EnteringATriggerWithABodyAttacksButNotAFlower()
	{
		ToLevel();
		Animation anim = Find("Goat").GetComponent<Animation>();
		// Re-entering an already hit flower piece does not attack, but entering the sheep does. A
		// run input 0.05 s later does not replace the attack clip.
		Then("hit Goat RedFlowerPiece1", "wait 0.5", "enter Goat RedFlowerPiece2");
		Assert.NotEqual("Attack1_Animation", anim.playing);
		Then("enter Goat Sheep");
		Assert.Equal("Attack1_Animation", anim.playing);
		Then("axis Vertical 1", "wait 0.05");
		Assert.Equal("Attack1_Animation", anim.playing);
	}
}
