using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void GoatStartReachesTheMenuWithItsButtonsSlidingIn()
	{
		var lines = Play.Run("goat", "wait 11");
		Assert.Equal("Splash", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("SceneLoadCount"));

		Host.Execute("wait 2");
		Assert.Equal("GoatSelectionScene", Application.loadedLevelName);
		GameObject play = GameObject.Find("mg_PlayButton");
		Assert.True(play.GetComponent<iTween>());
		Host.Execute("wait 8");
		Assert.Equal(new Vector3(0.36f, 0.49f, 0f), play.transform.position);
		Assert.Empty(Engine.Errors);
	}

	[Fact]
	public void BullStartRequestsAnAdQueriesBillingOwningNothingAndLoadsTheMenu()
	{
		var lines = Play.Run("bull", "wait 2.1");
		Assert.True(lines.Saw("[ad] interstitial requested"));
		Assert.True(lines.Saw("[billing] query") && lines.Saw("owned 0"));
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("NoAdsBuy"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCharectersUnlocked"));
		Assert.True(GameObject.Find("GameConfigs"));
	}

	[Theory]
	[InlineData("goat", "Village_Theme", "wait 20", "click mg_PlayButton", "wait 9", "click mg_VillageThemeBtn", "wait 3", "click mg_TimeTrailBtn", "wait 4", "tap 640 400", "wait 4")]
	[InlineData("bull", "MainLevel", "wait 3", "call Canvas.Play", "wait 3", "click Bull1", "wait 3", "call Canvas.Level1", "wait 3")]
	public void EachStartReachesPlay(string game, string level, params string[] commands)
	{
		Play.Run(game, commands);
		Assert.Equal(level, Application.loadedLevelName);
		Assert.Empty(Engine.Errors);
	}
}
