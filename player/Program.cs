// Starts the game: builds the scene, then runs the typed touch screen's commands from standard input.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Scene.Build(args.Length > 0 ? args[0] : null);
		var screen = new Touchscreen(Console.Out);
		string line;
		while ((line = Console.ReadLine()) != null) {
			screen.Run(line);
		}
	}
}
