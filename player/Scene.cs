// The host's part: the objects that Unity's scene would hold, made in code, with the scripts on them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Make names every object it builds through Make, and a new GameObject joins the engine's live
/// list at once, so each object here can be found by name until Engine.Hold takes it out.
/// </summary>
public static class Scene
{
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		go.transform.parent = parent?.transform;
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// AddComponent already sends Awake when the object is live and active in the hierarchy, so a
	/// field set by the callback is in place for Start, which the first frame sends, but not for
	/// Awake.
	/// </summary>
	static T Add<T>(GameObject go, Action<T> set = null) where T : Component, new()
	{
		var component = go.AddComponent<T>();
		set?.Invoke(component);
		return component;
	}

	/// <summary>
	/// Holds each writable static field of the scripts' assembly with the value it had on the first
	/// Build.
	/// </summary>
	static Dictionary<FieldInfo, object> loaded;

	// A new start of the game, as a new run of the program: the scripts' statics as loaded, an empty scene.
	public static void Build(string prefsFile = null)
	{
		// The values are taken only on the first call, after the static initialisers have run.
		// Constants and readonly fields are left out, since the game cannot change them.
		loaded ??= typeof(controller).Assembly.GetTypes()
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		// Each later Build writes the first values back, so a test or an earlier game does not
		// leave its statics behind.
		foreach (var field in loaded) {
			field.Key.SetValue(null, field.Value);
		}
		// Clear also sets Camera.main to null, so the camera made below becomes the main one.
		Engine.Clear();
		PlayerPrefs.UseFile(prefsFile);
		// The input starts at the origin, with no button down or held, no touches and no named
		// button.
		Input.Report(new Vector3(), false, false);
		var camera = Add<Camera>(Make("Main Camera"));
		camera.transform.position = new Vector3(0, 0, -10);
		camera.orthographicSize = 9; // the game's zoom, which the pause button is placed by once
		var stage = Add<controller>(Make("controller"));

		// Only the left arrow sets right to false; the right arrow keeps the script's default.
		Add<directions>(Make("leftButton"), d => d.right = false);
		Make("leftButtonDown");
		Add<directions>(Make("rightButton"));
		Make("rightButtonDown");
		var levels = Make("levels");
		for (var i = 1; i <= 6; i++) {
			var level = i;
			Add<level_select>(Make("level" + i, levels), l => l.level = level);
		}
		var fakeLevel = Make("fakeLevel", levels);
		Add<Renderer>(fakeLevel);
		Add<fakeBlock2>(fakeLevel);
		Add<back_button>(Make("backButton"));
		Add<gameStarter>(Make("forwardButton"));
		Add<verticalArrows>(Make("upButton"), a => a.up = true);
		Add<verticalArrows>(Make("downButton"));
		Make("blackout");
		Make("credit");
		var modes = Make("modesSwitcher");
		Add<SpriteRenderer>(modes);
		Add<mode_switch>(modes, m => { m.modes_0 = new Sprite("modes_0"); m.modes_1 = new Sprite("modes_1"); });
		var fewest = Make("fewestBalls");
		Add<Text>(fewest);
		Add<fewst>(fewest);
		var starRating = Make("starRating");
		for (var i = 1; i <= 3; i++) {
			var star = Make("starRating" + i, starRating);
			var number = i;
			Add<SpriteRenderer>(star);
			Add<stars>(star, s => { s.star = number; s.pip = new Sprite("pip"); s.whiteStar = new Sprite("whiteStar"); s.goldStar = new Sprite("goldStar"); });
		}
		var endText = Make("endText");
		Add<Text>(endText);
		Add<level_complete>(endText);
		Add<home_button>(Make("homeButton"));
		var reset = Make("reset");
		Add<SpriteRenderer>(reset);
		Add<reset_scores>(reset, r => { r.reset_0 = new Sprite("reset_0"); r.reset_1 = new Sprite("reset_1"); });
		Add<areyousuretext>(Make("areYouSure"));
		Add<yes_no>(Make("yesNo"));
		var iLeft = Make("iLeft");
		Add<iButton>(iLeft, b => b.left = true);
		Add<Renderer>(iLeft);
		Add<pause>(iLeft);
		Add<iButton>(Make("iRight"));
		Add<returntomenuui>(Make("returnToTitle"));
		Add<returntomenuui>(Make("progressWarning"), r => r.warning = true);
		var sound = Make("soundMenu");
		Add<SpriteRenderer>(sound);
		Add<sound_menu_pos>(sound);
		Add<on_off>(sound, o => { o.on_off_0 = new Sprite("on_off_0"); o.on_off_1 = new Sprite("on_off_1"); });

		// playCube starts inactive, so AddComponent wakes none of the scripts under it. They get
		// Awake and Start only from a frame after it is activated.
		var playCube = Make("playCube", null, false);
		Add<launch_button>(playCube);
		var world = Make("world", playCube);
		Add<fronter>(world);
		// Each of the four faces gets a Renderer and a colourset; faces 2 and 4 also get rotest.
		for (var i = 1; i <= 4; i++) {
			var face = Make("face" + i, world);
			Add<Renderer>(face);
			Add<colourset>(face);
			if (i % 2 == 0) {
				Add<rotest>(face);
			}
		}
		var paddleMove = Make("paddleMove", playCube);
		Add<paddlemover>(paddleMove);
		var paddle = Make("paddle", playCube);
		paddle.transform.position = new Vector3(5, -3.75f, 0);
		var front = Add<FrontPaddle>(paddle);
		// The first set of cones goes in with first true. The extra back2, left2 and right2 have
		// first false, and back is true only for the two back cones.
		Parts(front, paddle);
		front.back2 = Cone("back2", paddle, true, false);
		front.left2 = Cone("left2", paddle, false, false);
		front.right2 = Cone("right2", paddle, false, false);
		front.secondPaddle = Make("secondPaddle", paddle);
		Add<frontclone>(front.secondPaddle, c => { c.back = Make("back", front.secondPaddle); c.left = Make("left", front.secondPaddle); c.right = Make("right", front.secondPaddle); });
		front.ballgui = Make("ballgui", paddle);
		Add<ball_button>(front.ballgui, b => b.ballSkin = new GUISkin());
		front.world = world;
		front.paddleMove = paddleMove;
		// These are the bare leftButtonDown and rightButtonDown objects made above.
		front.secondLeft = Find("leftButtonDown");
		front.secondRight = Find("rightButtonDown");

		var torvaLin = Make("torvaLin");
		Add<torvaLinIdent>(torvaLin);
		var cubeOut = Make("cubeOut");
		// The tap instructions start inactive under cubeOut, and Title is given them through its
		// field.
		var tapInstructions = Make("tapInstructions", cubeOut, false);
		Add<rotate>(tapInstructions);
		var title = Add<Title>(cubeOut, t => t.tapInstructions = tapInstructions);
		// Seven demo games, each inactive, are handed to Title's public fields game1 to game7 by
		// reflection.
		for (var i = 1; i <= 7; i++) {
			var game = Make("game" + i, cubeOut, false);
			typeof(Title).GetField("game" + i).SetValue(title, game);
			var demoPaddle = Make("paddle", game);
			demoPaddle.transform.position = new Vector3(5, -3.75f, 0);
			Parts(Add<FrontPaddle>(demoPaddle, p => { p.inGame = false; p.world = Make("world", game); }), demoPaddle);
			var demoBall = Make("ball", game);
			demoBall.transform.position = new Vector3(5, -3.5f, 0);
			Add<Renderer>(demoBall);
			// The demo balls start at different angles: game 1 at 25 + 8 = 33 and game 7 at 25 +
			// 56 = 81.
			var angle = 25 + 8 * i;
			Add<ball>(demoBall, b => { b.inGame = false; b.ang = angle; });
			Add<ball_lau>(Make("runner", game));
		}
		var block = Make("block");
		Add<Renderer>(block);
		// blockspawn points at the block's own object. Engine.Copy maps the original object to its
		// copy, so each instantiated block points at itself.
		Add<block>(block, b => b.blockspawn = block);
		var fake = Make("fakeBlock");
		Add<Renderer>(fake);
		Add<fakeBlock>(fake, b => b.blockspawn = fake);
		var ballPrefab = Make("ball");
		Add<Renderer>(ballPrefab);
		Add<AudioSource>(ballPrefab);
		var paddleSound = Make("paddleSound", ballPrefab);
		Add<AudioSource>(paddleSound);
		// After Instantiate, paddleSound points at the copy's own child, because that child is
		// copied with the ball.
		Add<ball>(ballPrefab, b => { b.ang = 45; b.paddleSound = paddleSound; });
		front.ballspawn = ballPrefab;
		// These five are held as prefabs: they leave the live list, get no messages and serve only
		// as sources for Instantiate.
		var prefabs = new[] { torvaLin, cubeOut, block, fake, ballPrefab };
		foreach (var prefab in prefabs) {
			Engine.Hold(prefab);
		}
		// Each GameObject field of controller gets the object of its name (blockPrefab: block).
		foreach (var field in typeof(controller).GetFields().Where(f => f.FieldType == typeof(GameObject))) {
			// Every "Prefab" in the name is removed. The prefabs are searched first, since Hold
			// has taken them out of the reach of Find, and a field whose name matches nothing is
			// left null.
			var name = field.Name.Replace("Prefab", "");
			field.SetValue(stage, prefabs.FirstOrDefault(p => p.name == name) ?? Find(name));
		}
	}

	// The paddle's back, left and right, sized by coneScale.
	static void Parts(FrontPaddle paddle, GameObject parent)
	{
		// Called for the game's paddle and for each demo paddle, always with first set to true.
		paddle.back = Cone("back", parent, true, true);
		paddle.left = Cone("left", parent, false, true);
		paddle.right = Cone("right", parent, false, true);
	}

	static GameObject Cone(string name, GameObject parent, bool back, bool first)
	{
		var cone = Make(name, parent);
		Add<coneScale>(cone, c => { c.back = back; c.first = first; });
		return cone;
	}

	// The first live object of that name.
	public static GameObject Find(string name) => Engine.Objects.FirstOrDefault(go => go.name == name);
}
