using System;
using System.IO;
using System.Linq;
using UnityEngine;

// Runs the game as the player does: the scene it builds, its frames and its typed touch screen.
static class Game
{
	static Touchscreen screen;

	public static void Start(string prefsFile = null)
	{
		Console.SetError(TextWriter.Null); // the scripts' Debug.Log
		Scene.Build(prefsFile);
		screen = new Touchscreen(TextWriter.Null);
	}

	public static void Run(params string[] lines)
	{
		foreach (var line in lines) {
			screen.Run(line);
		}
	}

	// Past the logo and the title, into the level selector.
	public static void ToSelector(string prefsFile = null)
	{
		Start(prefsFile);
		// The first tap leaves the logo and the second tap leaves the title.
		Run("wait 0.5", "tap 512 384", "wait 1", "tap 512 384", "wait 0.1");
	}

	// From the selector into a game of the chosen level.
	public static void ToGame(string prefsFile = null)
	{
		ToSelector(prefsFile);
		// The blackout holds stage 5 for about 2 seconds, and 2.1 is past it.
		Run("tap 1004 15 forwardButton", "wait 2.1");
	}

	/// <summary>
	/// Only the launched copy ends in (Clone); the prefab and the demo balls are all named ball.
	/// </summary>
	public static GameObject Ball => Engine.Objects.FirstOrDefault(go => go.name == "ball(Clone)");

	// Puts the ball in play at y, z, going down.
	public static void PlaceBall(float y, float z)
	{
		Ball.transform.localPosition = new Vector3(Ball.transform.localPosition.x, y, z);
		ball.up = -1;
	}

	// Breaks every block, each with the ball placed where it stands on its own side.
	public static void ClearLevel()
	{
		// ToList takes the blocks before any frame runs, because breaking them changes the live
		// objects. The side is set before the ball is placed, since a ball on another side breaks
		// nothing.
		foreach (var stone in Engine.Objects.Select(go => go.GetComponent<block>()).Where(b => b != null).ToList()) {
			ball.side = stone.side;
			Run("wait 0.02");
			PlaceBall(stone.transform.localPosition.y, stone.transform.localPosition.z);
			Run("wait 0.04");
		}
		Run("wait 0.1");
	}

	public static bool Active(string name) => Engine.Objects.Any(go => go.name == name && go.activeInHierarchy);

	public static int Count<T>() where T : Component => Engine.Objects.Count(go => go.activeInHierarchy && go.GetComponent<T>() != null);

	public static T Get<T>(string name) where T : class => Scene.Find(name).GetComponent<T>();
}
