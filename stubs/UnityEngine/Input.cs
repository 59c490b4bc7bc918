// Stand-in for the Unity engine: the touch screen's input, as the host reports it, and PlayerPrefs.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		static bool buttonDown, buttonHeld;
		static string buttonName;

		public static Vector3 mousePosition { get; private set; }
		public static Touch[] touches { get; private set; } = new Touch[0];

		// The host: what the device reports for the coming frame.
		public static void Report(Vector3 mouse, bool down, bool held, Touch[] frameTouches = null, string button = null)
		{
			mousePosition = mouse;
			buttonDown = down;
			buttonHeld = held;
			touches = frameTouches ?? new Touch[0];
			buttonName = button;
		}

		public static bool GetMouseButtonDown(int button) => button == 0 && buttonDown;

		public static bool GetMouseButton(int button) => button == 0 && buttonHeld;

		public static bool GetButtonDown(string name) => name == buttonName;
	}

	// Kept in memory; where the host names a file, loaded from it and written to it on each SetInt.
	public static class PlayerPrefs
	{
		static readonly Dictionary<string, int> values = new Dictionary<string, int>();
		static string file;

		public static void UseFile(string path)
		{
			values.Clear();
			file = path;
			if (path == null) {
				return;
			}
			if (!File.Exists(path)) {
				File.WriteAllText(path, "");
			}
			foreach (var line in File.ReadAllLines(path).Where(l => l.Contains('='))) {
				var parts = line.Split('=');
				values[parts[0]] = int.Parse(parts[1]);
			}
		}

		public static int GetInt(string key) => GetInt(key, 0);

		public static int GetInt(string key, int defaultValue) => values.TryGetValue(key, out var value) ? value : defaultValue;

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			if (file != null) {
				File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
			}
		}
	}
}
