// Starts the goat game (splash scene) or the bull game (boot scene) and plays the commands read
// from standard input. See shared/design.md for the commands.
using System;

public static class Program
{
	public static int Main(string[] args)
	{
		string game = args.Length > 0 ? args[0] : "goat";
		if (game != "goat" && game != "bull")
		{
			Console.Error.WriteLine("usage: Player goat|bull  (commands on standard input)");
			return 2;
		}
		Host.Start(game);
		Host.Run(Console.In);
		return 0;
	}
}
