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
		Run("wait 0.5", "tap 512 384", "wait 1", "tap 512 384", "wait 0.1");
	}

	public static bool Active(string name) => Engine.Objects.Any(go => go.name == name && go.activeInHierarchy);

	public static int Count<T>() where T : Component => Engine.Objects.Count(go => go.activeInHierarchy && go.GetComponent<T>() != null);

	public static T Get<T>(string name) where T : class => Scene.Find(name).GetComponent<T>();
}
