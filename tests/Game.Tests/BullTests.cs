/*
 * Drives the bull game end to end through the Play helpers. Run boots the named game with a list
 * of script commands, and Then sends more commands to the same session; each returns printed lines
 * that tests search with Saw, while Find and Active inspect scene objects. ToMenu and ToLevel
 * build the common starting points. Results are read straight from PlayerPrefs,
 * Application.loadedLevelName, Time.timeScale and transforms.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class BullTests
{
	/// <summary>
	/// Prefs come before the wait so they are set before the menu runs; 2.1 seconds clears the
	/// two-second Loading delay with a tenth to spare, as LoadingWaitsTwoSecondsForTheStreamedScene
	/// pins down.
	/// </summary>
	static void ToMenu(params string[] prefs) { Run("bull", prefs.Concat(new[] { "wait 2.1" }).ToArray()); }

	/// <summary>
	/// Each 2.1 second wait lets one scene change finish. A level above those unlocked also needs a
	/// TotalLevelsUnlocked pref, or its button does nothing.
	/// </summary>
	static void ToLevel(int level, params string[] prefs)
	{
		ToMenu(prefs);
		Then("call Canvas.Play", "wait 2.1", "click Bull1", "wait 2.1", "call Canvas.Level" + level, "wait 2.1");
	}

	[Fact]
	public void BootSurvivesLoadsAndNoAdsStopsTheInterstitials()
	{
		// With NoAdsBuy saved as 1 no interstitial is requested or shown, yet Unity ads still
		// initialise and show and More Games still opens the store link.
		var lines = Run("bull", "pref NoAdsBuy 1", "wait 2.1");
		Assert.False(lines.Saw("[ad] interstitial requested"));
		Assert.True(lines.Saw("[ad] unity ads initialised"));
		Assert.False(Then("call GameConfigs.ShowAd").Saw("[ad] interstitial shown"));
		Assert.True(Then("call GameConfigs.ShowUnityAd").Saw("[ad] unity ad shown"));
		Assert.True(Then("call GameConfigs.ShowMoreGames").Saw("[url] https://play.google.com/store/apps/developer"));
	}

	[Fact]
	public void ShowAdShowsTheReadyInterstitialAndRequestsTheNext()
	{
		ToMenu();
		var lines = Then("call GameConfigs.ShowAd", "wait 0.4");
		Assert.True(lines.Saw("[ad] interstitial shown"));
		Assert.True(lines.Saw("[ad] interstitial requested"));
		Assert.True(Then("call GameConfigs.ShowAd").Saw("[ad] interstitial shown"));
	}

	[Theory]
	[InlineData("com.bull.simulator.noads", 1, 0, 0)]
	[InlineData("com.bull.simulator.unlocklevels", 0, 15, 0)]
	[InlineData("com.bull.simulator.unlockbuffalo", 0, 0, 5)]
	[InlineData("com.bull.simulator.unlockall", 0, 15, 5)]
	public void OwnedProductsUnlockWhatTheyNameAtBoot(string sku, int noAds, int levels, int bulls)
	{
		// Host.Start replaces Run so the product is owned before any wait; within 0.1 seconds the
		// boot check turns it into prefs, for example unlockall giving NoAdsBuy 0, 15 levels and 5
		// bulls.
		Engine.Output = null;
		Host.Start("bull");
		Prime31.GoogleIAB.MarkOwned(sku);
		Then("wait 0.1");
		Assert.Equal(noAds, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(levels, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.Equal(bulls, PlayerPrefs.GetInt("TotalCharectersUnlocked"));
	}

	[Fact]
	public void StorePurchasesAreUnpaidAndAFailedOneQueriesAgain()
	{
		ToMenu();
		Then("call Canvas.Store", "wait 2.1");
		Assert.Equal("Store", Application.loadedLevelName);
		// With nothing owned each of the four store buttons prints one unpaid line and one billing
		// query and no pref changes; once unlockall is owned, a repeated All grants 15 levels and
		// 5 bulls without a restart.
		var lines = Then("call Canvas.AllLevels", "call Canvas.AllBulls", "call Canvas.All", "call Canvas.Noads");
		Assert.Equal(4, lines.Count(l => l.Contains(": unpaid")));
		Assert.Equal(4, lines.Count(l => l.StartsWith("[billing] query")));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Prime31.GoogleIAB.MarkOwned("com.bull.simulator.unlockall");
		Then("call Canvas.All");
		Assert.Equal(15, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.Equal(5, PlayerPrefs.GetInt("TotalCharectersUnlocked"));
	}

	[Fact]
	public void MenuButtonsLoadTheirScenes()
	{
		// Next loads its scene at once, while Store and Retry go through Loading and need 2.1
		// seconds more; Home on the menu also shows a Unity ad.
		ToMenu();
		Assert.True(Then("call Canvas.More").Saw("[url]"));
		Assert.True(Then("call Canvas.Home").Saw("[ad] unity ad shown"));
		Then("call Canvas.Next");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Then("call Canvas.Home", "call Canvas.Store", "wait 2.1");
		Assert.Equal("Store", Application.loadedLevelName);
		Then("call Canvas.Retry");
		Assert.Equal("Loading", Application.loadedLevelName);
		Then("wait 2.1");
		Assert.Equal("MainLevel", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("Play", "GoatSelection")]
	[InlineData("Settings", "Settings")]
	[InlineData("Store", "Store")]
	public void MenubtnsLoadTheirScenesDirectly(string button, string scene)
	{
		// menubtns loads each scene at once with no Loading step, so no wait comes before the
		// scene name is read.
		ToMenu();
		Then("call menubtns." + button);
		Assert.Equal(scene, Application.loadedLevelName);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void LoadingWaitsTwoSecondsForTheStreamedScene()
	{
		ToMenu();
		Then("call Canvas.Play", "wait 1.9");
		Assert.Equal("Loading", Application.loadedLevelName);
		Then("wait 0.2");
		Assert.Equal("BullSelection", Application.loadedLevelName);
	}

	[Fact]
	public void LockedBullsDoNothingAndUnlockedOnesGoToLevelSelection()
	{
		// With three unlocked, Bull4 stays locked and its click changes nothing, and Bull2Lock is
		// still active; the next test sees it hidden at five. An unlocked bull shows an
		// interstitial and saves its number before LevelSelection loads.
		ToMenu("pref TotalCharectersUnlocked 3");
		Then("call Canvas.Play", "wait 2.1", "click Bull4");
		Assert.Equal("BullSelection", Application.loadedLevelName);
		Assert.True(Active("Bull2Lock"));
		var lines = Then("click Bull3", "wait 2.1");
		Assert.True(lines.Saw("[ad] interstitial shown"));
		Assert.Equal(3, BullSelection.CurrentCharecterSelected);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void AllBullsUnlockedHideTheLocksAndTheStripStepsBetweenZeroAndMinusSixty()
	{
		ToMenu("pref TotalCharectersUnlocked 5");
		Then("call Canvas.Play", "wait 2.1");
		Assert.False(Active("Bull2Lock"));
		// Each step moves the Bulls strip 15 units in x, held between 0 and -60: prev at the start
		// stays at 0, five nexts stop at -60 after four steps, and one prev gives -45.
		Then("call Canvas.Bullprev", "wait 1");
		Assert.Equal(0f, Find("Bulls").transform.localPosition.x);
		for (int i = 0; i < 5; i++) Then("call Canvas.Bullnext", "wait 1");
		Assert.Equal(-60f, Find("Bulls").transform.localPosition.x);
		Then("call Canvas.Bullprev", "wait 1");
		Assert.Equal(-45f, Find("Bulls").transform.localPosition.x);
	}

	[Fact]
	public void HorseArrowsSlideTheHorsesAndSavedUnlocksHideTheLocks()
	{
		// Three horses and themes unlocked hide Lock3 and LockForest but not Lock4. The arrow
		// clicks left, right, right end Horses at x -30 and one more left gives -15, a step of 15.
		ToMenu("pref UnlockedHorses 3", "pref UnlockedThemes 3");
		Then("call menubtns.Play", "wait 0.1");
		Assert.Equal("GoatSelection", Application.loadedLevelName);
		Assert.False(Active("Lock3"));
		Assert.True(Active("Lock4"));
		Assert.False(Active("LockForest"));
		Then("click LArrow", "wait 2", "click RArrow", "wait 2", "click RArrow", "wait 2");
		Assert.Equal(-30f, Find("Horses").transform.position.x);
		Then("click LArrow", "wait 2");
		Assert.Equal(-15f, Find("Horses").transform.position.x);
	}

	[Fact]
	public void LevelSelectionUnlocksOnTheFirstRunAndLockedLevelsDoNothing()
	{
		// A first visit writes TotalLevelsUnlocked as 1, so Level2 stays locked and its button
		// keeps the scene; each strip arrow moves Levels one unit in x.
		ToMenu();
		Then("call Canvas.Play", "wait 2.1", "click Bull1", "wait 2.1");
		Assert.Equal(1, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
		Assert.True(Active("Lock2"));
		Then("call Canvas.Level2");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Then("call Canvas.LvlSelNext", "wait 1");
		Assert.Equal(-1f, Find("Levels").transform.localPosition.x);
		Then("call Canvas.LvlSelPrev", "wait 1");
		Assert.Equal(0f, Find("Levels").transform.localPosition.x);
	}

	[Fact]
	public void UnlockedLevelsSlideToTheNewestAndLoadThroughLoading()
	{
		ToMenu("pref TotalLevelsUnlocked 3");
		// The extra second lets the strip slide to the newest unlocked level, one unit per level
		// past the first, so three unlocked gives -2.
		Then("call Canvas.Play", "wait 2.1", "click Bull1", "wait 2.1", "wait 1");
		Assert.False(Active("Lock3"));
		Assert.Equal(-2f, Find("Levels").transform.localPosition.x);
		Then("call Canvas.Level3");
		Assert.Equal(3, PlayerPrefs.GetInt("CurrentLevel"));
		Then("wait 2.1");
		Assert.Equal("MainLevel", Application.loadedLevelName);
	}

	[Fact]
	public void SwipeManagerLaysItsCardsOut()
	{
		ToMenu();
		Then("call Canvas.Play", "wait 2.1", "click Bull1", "wait 2.1");
		SwipeManager swipe = Object.FindObjectOfType<SwipeManager>();
		// Twelve cards share 115 units, so neighbours sit 115/12, about 9.583, apart; currentValue
		// 2 slides card1 to about -19.17 while level1 stays put.
		Assert.Equal(12, SwipeHandler.SharedInstance.maxValue);
		float step = Find("card2").transform.position.x - Find("card1").transform.position.x;
		Assert.Equal(115f / 12f, step, 3);
		Vector3 level1 = Find("level1").transform.position;
		SwipeHandler.SharedInstance.currentValue = 2;
		Then("wait 1");
		Assert.Equal(-2f * 115f / 12f, Find("card1").transform.position.x, 1);
		Assert.Equal(level1, Find("level1").transform.position);
	}

	[Fact]
	public void MainLevelStopsTimeShowsTheHelpAndOkStartsTheClock()
	{
		// MainLevel opens at timeScale 0 with help1 and only Player1, at spawnPoint1; Okbtn
		// restores 1, hides help, shows 0 of 2 targets, saves Car as the wanted tag and starts a
		// clock reading 01:5x.
		ToLevel(1);
		Assert.Equal("MainLevel", Application.loadedLevelName);
		Then("wait 1");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Active("Level1"));
		Assert.True(Active("help1"));
		Assert.Equal(Find("spawnPoint1").transform.position, Find("Player1").transform.position);
		Assert.False(Active("Player2"));
		Then("call VehicleSpawner.Okbtn", "wait 1");
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Active("help1"));
		Assert.Equal("0/2", Find("CounterText").GetComponent<UnityEngine.UI.Text>().text);
		Assert.Equal("Car", PlayerPrefs.GetString("TargetTag1"));
		Assert.StartsWith("01:5", Find("TimerText").GetComponent<UnityEngine.UI.Text>().text);
	}

	[Fact]
	public void HittingEnoughWantedTargetsWinsAndUnlocksTheNextLevel()
	{
		ToLevel(1);
		Then("wait 1", "call VehicleSpawner.Okbtn", "wait 1");
		// The first hit plays the explosion and Humanpain, removes Jeep1 and counts one; the
		// second reaches level 1's two targets, and after 1.5 seconds Win loads with
		// TotalLevelsUnlocked raised from 1 to 2.
		var lines = Then("hit Player1 Jeep1", "wait 0.5");
		Assert.True(Find("FireExplosion").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(lines.Saw("[sound] Humanpain"));
		Assert.False(Find("Jeep1"));
		Assert.Equal(1, LevelTargetmanager.TargetsFinished);
		Then("hit Player1 Jeep2", "wait 1.5");
		Assert.Equal("Win", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("TotalLevelsUnlocked"));
	}

	[Fact]
	public void AWrongTargetFailsALevelWantingOneTag()
	{
		ToLevel(1);
		Then("wait 1", "call VehicleSpawner.Okbtn", "wait 1", "hit Player1 Villager1");
		Assert.Equal("Fail", Application.loadedLevelName);
	}

	[Fact]
	public void BloodForPeopleWhenTheLevelWantsAllThreeTagsAndAnyOtherTagFails()
	{
		// Level 7 needs 8 targets and accepts a villager, counting it with blood while play goes
		// on; a Jeep retagged Tree fails the level.
		ToLevel(7, "pref TotalLevelsUnlocked 7");
		Then("wait 1", "call VehicleSpawner.Okbtn", "wait 1", "hit Player1 Villager1", "wait 0.6");
		Assert.True(Find("BloodParticle").GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal(8, Object.FindObjectOfType<LevelTargetmanager>().LevelTarget);
		Assert.Equal(1, LevelTargetmanager.TargetsFinished);
		Assert.Equal("MainLevel", Application.loadedLevelName);
		Find("Jeep1").tag = "Tree";
		Then("hit Player1 Jeep1");
		Assert.Equal("Fail", Application.loadedLevelName);
	}

	[Fact]
	public void TheClockRunningOutFailsTheLevel()
	{
		ToLevel(2, "pref TotalLevelsUnlocked 2");
		// The level still runs 127 seconds after Okbtn and has failed by 130, so the timeout falls
		// in that window.
		Then("wait 1", "call VehicleSpawner.Okbtn", "wait 127");
		Assert.Equal("MainLevel", Application.loadedLevelName);
		Then("wait 3");
		Assert.Equal("Fail", Application.loadedLevelName);
	}

	[Fact]
	public void AttackPauseAndTheMovers()
	{
		ToLevel(1);
		// Escape pauses at timeScale 0 and Resume restores 1. Over twelve seconds Walker passes x
		// 9.9, is seen at yaw 270 above x 5 and at yaw 90 below it, and CarFollower gains 2 units
		// of z per second.
		Then("wait 1", "call VehicleSpawner.Okbtn", "call Player1.Attackbtn");
		Assert.Equal("Attack", Find("Player1").GetComponent<Animation>().playing);
		Then("key Escape");
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Active("ResumeMenuParent"));
		Then("call Canvas.OnButtonClick Resume");
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Active("Pausemenu"));
		Transform walker = Find("Walker").transform;
		var seen = new System.Collections.Generic.List<(float x, float yaw)>();
		for (int i = 0; i < 120; i++) { Then("wait 0.1"); seen.Add((walker.position.x, walker.eulerAngles.y)); }
		Assert.Contains(seen, p => p.x > 9.9f);
		Assert.Contains(seen, p => p.x > 5f && Mathf.Abs(p.yaw - 270f) < 1f);
		Assert.Contains(seen, p => p.x < 5f && Mathf.Abs(p.yaw - 90f) < 1f);
		float followed = Find("CarFollower").transform.position.z;
		Then("wait 1");
		Assert.Equal(followed + 2f, Find("CarFollower").transform.position.z, 2);
		Then("call Canvas.OnButtonClick PlayAgain");
		Assert.Equal("MainLevel", Application.loadedLevelName);
		Then("call Canvas.OnButtonClick Home");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MoversSetOffFromTheirFirstPointAndTurnAtEachEndWhateverItsPlace()
	{
		ToLevel(1);
		// Each mover starts between x 0 and 5 and its points are moved to -3.3 and 12.9 on its own
		// z, so it must pass 12.8 and then come back below 12 within twelve seconds.
		string[] movers = { "Walker", "Enemy1", "Enemy3", "Car2", "CarFrontBack" };
		foreach (string mover in movers)
		{
			Assert.InRange(Find(mover).transform.position.x, 0f, 5f);
			float z = Find(mover).transform.position.z;
			Find(mover + "PointA").transform.position = new Vector3(-3.3f, 0, z);
			Find(mover + "PointB").transform.position = new Vector3(12.9f, 0, z);
		}
		Then("wait 1", "call VehicleSpawner.Okbtn");
		var seen = movers.ToDictionary(m => m, m => new System.Collections.Generic.List<float>());
		for (int i = 0; i < 120; i++) { Then("wait 0.1"); foreach (string mover in movers) seen[mover].Add(Find(mover).transform.position.x); }
		foreach (string mover in movers)
		{
			int atB = seen[mover].FindIndex(x => x > 12.8f);
			Assert.True(atB >= 0 && seen[mover].Skip(atB).Any(x => x < 12f), mover);
		}
	}

	[Fact]
	public void AfterAWinNextGoesToLevelSelectionAndAfterAFailRetryReplaysTheLevel()
	{
		ToLevel(1);
		// After a win Next opens LevelSelection; after a fail Retry replays level 1, which stays
		// as CurrentLevel.
		Then("wait 1", "call VehicleSpawner.Okbtn", "wait 1", "hit Player1 Jeep1", "hit Player1 Jeep2", "wait 1.5", "call Canvas.Next");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Then("call Canvas.Level1", "wait 3.1", "call VehicleSpawner.Okbtn", "wait 1", "hit Player1 Villager1");
		Assert.Equal("Fail", Application.loadedLevelName);
		Then("call Canvas.Retry", "wait 2.1");
		Assert.Equal("MainLevel", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
	}

	[Fact]
	public void WinAndFailPagesRouteTheirButtons()
	{
		// Win and Fail are started directly with taskIndex 3 saved: completebtnaction.Next loads
		// Village_Theme and sets IsRandomTask 1, failanim.Retry keeps Fail, failbtns.Retry loads
		// Village_Theme and failbtns.Home the Menu.
		ToMenu("pref taskIndex 3");
		Engine.StartScene("Win");
		Then("call completebtnaction.Next");
		Assert.Equal("Village_Theme", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("IsRandomTask"));
		Engine.StartScene("Fail");
		Then("call failanim.Retry");
		Assert.Equal("Fail", Application.loadedLevelName);
		Then("call failbtns.Retry");
		Assert.Equal("Village_Theme", Application.loadedLevelName);
		Engine.StartScene("Fail");
		Then("call failbtns.Home");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void AMutedGameMakesNoSound()
	{
		ToMenu();
		Then("call Canvas.Musicon", "call Canvas.Play", "wait 2.1", "click Bull1", "wait 2.1", "call Canvas.Level1", "wait 3.1", "call VehicleSpawner.Okbtn", "wait 1");
		Assert.False(Then("hit Player1 Jeep1", "wait 0.5").Saw("[sound]"));
	}

	[Fact]
	public void SoundStartsOnAndMusiconTogglesIt()
	{
		ToMenu();
		// Sound starts On; each Musicon swaps the volume between 0 and 1 and the Soundon sprite,
		// and AudioUnMute leaves volume 0 with sound_off shown.
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Then("call Canvas.Musicon");
		Assert.Equal(0f, AudioListener.volume);
		Assert.Equal("OffTexture", Find("Soundon").GetComponent<UnityEngine.UI.Image>().sprite.name);
		Then("call Canvas.Musicon");
		Assert.Equal(1f, AudioListener.volume);
		Then("call Canvas.AudioUnMute");
		Assert.Equal(0f, AudioListener.volume);
		Assert.True(Active("sound_off"));
		Assert.False(Active("sound_on"));
	}

	[Theory]
	[InlineData("Win", "Next", "next")]
	[InlineData("Fail", "Retry", "Retry1")]
	[InlineData("Store", "levels", "goats")]
	[InlineData("Settings", "tittle", "home")]
	[InlineData("GoatSelection", "Career", "home")]
	[InlineData("LevelSelection", "title", "next")]
	[InlineData("Menu", "PlayBtn", "store")]
	public void PagesAnimateTheirButtonsIntoPlace(string scene, string moved, string scaled)
	{
		ToMenu();
		Engine.StartScene(scene);
		// After 0.05 seconds the start pose is read; four seconds on something must have moved or
		// scaled, and the moved button ends at the origin or unit scale.
		Then("wait 0.05");
		Vector3 from = Find(moved).transform.position, size = Find(scaled).transform.localScale;
		Then("wait 4");
		Assert.True(from != Find(moved).transform.position || size != Find(scaled).transform.localScale);
		Assert.True(Find(moved).transform.position == Vector3.zero || Find(moved).transform.localScale == Vector3.one);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void StoreAndSettingsHomeGoToTheMenu()
	{
		ToMenu();
		Then("call menubtns.Settings");
		Assert.True(Then("call Canvas.More").Saw("More..."));
		Then("call Canvas.Home");
		Assert.Equal("Menu", Application.loadedLevelName);
		Then("call menubtns.Store");
		Assert.True(Then("call storebtns.Restore").Saw("Restore..."));
		Then("call storebtns.Home");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void MenuHorseRunsToItsTargetsThenPlaysIdleClips()
	{
		ToMenu();
		// The horse runs first; after 30 seconds it is within half a unit of HorseTarget2 and
		// plays one of four idle or hit clips.
		Animation horse = Find("MenuHorse").GetComponent<Animation>();
		Assert.Equal("runNew", horse.playing);
		Then("wait 30");
		Assert.InRange(Vector3.Distance(Find("HorseTarget2").transform.position, Find("MenuHorse").transform.position), 0f, 0.5f);
		Assert.Contains(horse.playing, new[] { "Horse2ForwardHit", "Horse2Idle1", "Horse2Idle2", "Horse2Eating" });
	}
}
