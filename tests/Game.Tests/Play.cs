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

	public static bool Saw(this List<string> lines, string text) { return lines.Any(l => l.Contains(text)); }
}
