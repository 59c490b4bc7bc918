// The host's part: the touch screen, typed one command a line, and the frames it runs.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Touchscreen
{
	/// <summary>
	/// Frames per simulated second; Frames() uses it to turn command seconds into frame counts, and
	/// the constructor derives the frame length from it.
	/// </summary>
	const int FramesPerSecond = 60;
	readonly TextWriter output;

	public Touchscreen(TextWriter output)
	{
		this.output = output;
		// Makes each frame last 1/60 s, so time-based script motion matches the frame counts that
		// the commands run.
		Time.deltaTime = 1f / FramesPerSecond;
	}

	static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

	/// <summary>
	/// Rounds to the nearest whole frame: 0.5 s gives 30 frames, 0.01 s gives 1.
	/// </summary>
	static int Frames(string seconds) => (int)Math.Round(Number(seconds) * FramesPerSecond);

	/// <summary>
	/// Reports the input for the coming frame, then runs that frame, sending OnMouseDown to pressed
	/// and OnMouseUp to released.
	/// </summary>
	static void Frame(float x, float y, bool down, bool held, GameObject pressed = null, GameObject released = null, Touch[] touches = null, string button = null)
	{
		Input.Report(new Vector3(x, y, 0), down, held, touches, button);
		Engine.Frame(pressed, released);
	}

	static Touch[] Finger(TouchPhase phase, float x, float y) => new[] { new Touch { phase = phase, position = new Vector2(x, y) } };

	public void Run(string line)
	{
		// A wrong word count fails its case's guard and falls to the default, as does a blank
		// line.
		var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault()) {
		case "wait" when words.Length == 2:
			for (var i = 0; i < Frames(words[1]); i++) {
				Frame(0, 0, false, false);
			}
			break;
		case "tap" when words.Length == 3 || words.Length == 4: {
			float x = Number(words[1]), y = Number(words[2]);
			// Picks the first active object with that name, in creation order; with no match the
			// tap still reports its position but sends no mouse message.
			var target = words.Length == 4 ? Engine.Objects.FirstOrDefault(go => go.name == words[3] && go.activeInHierarchy) : null;
			Frame(x, y, true, true, target);
			Frame(x, y, false, false, null, target);
			break;
		}
		case "hold" when words.Length == 4:
			for (var i = 0; i < Frames(words[3]); i++) {
				// The button is down only on the first frame and held on every frame; no release
				// frame follows.
				Frame(Number(words[1]), Number(words[2]), i == 0, true);
			}
			break;
		case "drag" when words.Length == 4: {
			float x = Number(words[1]), from = Number(words[2]), to = Number(words[3]);
			const int steps = 5;
			Frame(x, from, true, true, null, null, Finger(TouchPhase.Began, x, from));
			for (var i = 1; i <= steps; i++) {
				// Moves evenly: from 100 to 200 gives 120, 140, 160, 180, 200, then the Ended
				// frame at 200.
				var y = from + (to - from) * i / steps;
				Frame(x, y, false, true, null, null, Finger(TouchPhase.Moved, x, y));
			}
			Frame(x, to, false, false, null, null, Finger(TouchPhase.Ended, x, to));
			break;
		}
		case "key" when words.Length == 2:
			Frame(0, 0, false, false, null, null, null, words[1]);
			break;
		case "show" when words.Length == 1:
			Show();
			break;
		default:
			output.WriteLine("unknown command: " + line);
			break;
		}
	}

	void Show()
	{
		var f = CultureInfo.InvariantCulture;
		output.WriteLine(string.Format(f, "stage={0} level={1} mode={2} sound={3} balls={4} blocks={5} last={6} fewest={7} stars={8} side={9} ball={10:0.00},{11:0.00} inplay={12} paddle={13:0.00}",
			controller.gameStage, controller.blocksPerSide, controller.rotingOn ? "rotating" : "still", controller.soundOn ? "on" : "off",
			controller.ballsUsed, controller.blocksRemaining, controller.lastScore, fewst.score, controller.stars,
			ball.side, ball.posX, ball.posY, ball.gaming ? "yes" : "no", FrontPaddle.paddlepos));
		var active = Engine.Objects.Where(go => go.activeInHierarchy).ToList();
		// Keeps first-seen order; three active objects named Block print as Blockx3.
		var names = active.GroupBy(go => go.name).Select(g => g.Count() > 1 ? g.Key + "x" + g.Count() : g.Key);
		output.WriteLine("active: " + string.Join(" ", names));
		foreach (var go in active) {
			var text = go.GetComponent<Text>();
			if (text != null) {
				output.WriteLine("text " + go.name + ": " + text.text);
			}
			var sprite = go.GetComponent<SpriteRenderer>();
			if (sprite != null) {
				output.WriteLine("sprite " + go.name + ": " + sprite.sprite?.name);
			}
		}
	}
}
