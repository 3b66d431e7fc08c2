using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>Runs the Player as a user would: a start, then typed commands; returns what it printed.</summary>
public static class Play
{
	public static List<string> Run(string game, params string[] commands)
	{
		Engine.Output = null;
		Host.Start(game);
		foreach (string command in commands) Host.Execute(command);
		return Engine.Lines;
	}

	/// <summary>The commands that take a new session's goat start to the theme page.</summary>
	public static readonly string[] ToThemePage = { "wait 20", "click mg_PlayButton", "wait 9" };
	/// <summary>The same on a later session, when the intro and the long first wait are over.</summary>
	public static readonly string[] LaterToThemePage = { "pref ISGameStart 1", "pref ISGameStart_Camera 1", "wait 13", "click mg_PlayButton", "wait 3" };

	public static List<string> Then(params string[] commands)
	{
		int from = Engine.Lines.Count;
		foreach (string command in commands) Host.Execute(command);
		return Engine.Lines.Skip(from).ToList();
	}

	public static GameObject Find(string name)
	{
		return GameObject.Find(name) ?? Engine.Objects.FirstOrDefault(g => g.name == name);
	}

	public static bool Active(string name) { return Find(name).activeInHierarchy; }

	public static bool Saw(this List<string> lines, string text) { return lines.Any(l => l.Contains(text)); }
}
