/*
 * Checks both games' starts and the README sessions through Host and Engine. The goat start shows
 * Splash at 11 s and the menu by 13 s, with the play button tweening in. The bull start logs an ad
 * request and a billing query that owns nothing.
 */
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
	[InlineData("goat", "A goat session", "Village_Theme")]
	[InlineData("bull", "A bull session", "Win")]
	public void TheReadmeSessionsPastedAsWrittenEndWhereTheySay(string game, string title, string end)
	{
		string dir = System.AppContext.BaseDirectory;
		while (!System.IO.File.Exists(System.IO.Path.Combine(dir, "README.md"))) dir = System.IO.Path.GetDirectoryName(dir);
		string readme = System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "README.md"));
		// From the given title, takes the indented lines after the first "$ dotnet run" and
		// replays them. The session must end in the named scene with no host messages or errors.
		var session = readme.Substring(readme.IndexOf(title)).Split('\n')
			.SkipWhile(l => !l.Contains("$ dotnet run")).Skip(1).TakeWhile(l => l.StartsWith("    "));
		Engine.Output = null;
		Host.Start(game);
		Host.Run(new System.IO.StringReader(string.Join("\n", session)));
		Assert.Equal(end, Application.loadedLevelName);
		Assert.DoesNotContain(Engine.Lines, l => l.StartsWith("[host]"));
		Assert.Empty(Engine.Errors);
	}
}
