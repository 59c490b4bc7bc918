/*
 * Plays the game through Game's scene and typed touch screen, one scenario a test, and checks the
 * stages, statics, player prefs, texts and sprites that result. Every test starts from a fresh
 * Build, so statics and in-memory prefs never carry over; the one test that needs prefs to outlive
 * a rebuild uses a temporary file.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One test a job of shared/JOBS.md, through the scene and the typed touch screen.
public class JobTests
{
	static string Text(string name) => Game.Get<Text>(name).text;

	static string Sprite(string name) => Game.Get<SpriteRenderer>(name).sprite.name;

	[Fact]
	public void TheLogoPulsesUntilATapThenTheTitleComes()
	{
		Game.Start();
		// Takes 240 frames of about 1/60 s, roughly 4 s, and samples the logo's x scale after
		// each: it peaks between 1.7 and 1.71, shrinks to between 1.19 and 1.2, then grows again.
		var sizes = Enumerable.Range(0, 240).Select(i => {
			Game.Run("wait 0.0167");
			return Engine.Objects.Single(go => go.name == "torvaLin(Clone)").transform.localScale.x;
		}).ToList();
		var turn = sizes.IndexOf(sizes.Max());
		Assert.InRange(sizes[turn], 1.7f, 1.71f);
		Assert.InRange(sizes.Skip(turn).Min(), 1.19f, 1.2f);
		Assert.True(sizes.Last() > sizes.Skip(turn).Min());
		Assert.Equal(1, controller.gameStage);
		Game.Run("tap 512 384", "wait 1");
		Assert.Equal(2, controller.gameStage);
		Assert.True(Game.Active("cubeOut(Clone)"));
		Assert.False(Game.Active("torvaLin(Clone)"));
	}

	[Fact]
	public void TheTitleShowsOneDemoGameAndATapGoesToTheSelector()
	{
		Game.Start();
		Game.Run("wait 0.5", "tap 512 384", "wait 1");
		// Exactly one of the seven demo games is shown.
		Assert.Single(Enumerable.Range(1, 7), i => Game.Active("game" + i));
		Assert.True(Game.Active("tapInstructions"));
		Assert.Equal(1, controller.ballsUsed); // the demo ball
		Game.Run("tap 512 384", "wait 0.1");
		Assert.Equal(4, controller.gameStage);
		Assert.False(Game.Active("cubeOut(Clone)"));
		Assert.Equal(0, controller.ballsUsed);
	}

	[Fact]
	public void ADragSnapsToTheNearestLevelAndATilePicksASize()
	{
		Game.ToSelector();
		Game.Run("drag 200 100 556", "wait 1"); // 12 of the list's units, nearer 15 than 0
		Assert.Equal(15, Game.Get<controller>("controller").levelsPos);
		Assert.Equal(4, controller.blocksPerSide);
		// Tapping a tile sets the size directly: level6 gives 10 blocks per side.
		Game.Run("tap 820 192 level6");
		Assert.Equal(10, controller.blocksPerSide);
	}

	[Fact]
	public void TheBestScoreAndItsStarsShowForTheLevelAndMode()
	{
		Game.ToSelector();
		// x 850 on the switch turns rotation off, and the down button moves to 4 blocks, so the
		// score read is aTop2. Three balls at that size earn all three stars.
		Game.Run("tap 850 576 modesSwitcher", "tap 48 153 downButton", "wait 1");
		Assert.Equal("Fewest Balls used: --", Text("fewestBalls"));
		Assert.Equal("pip", Sprite("starRating1"));
		PlayerPrefs.SetInt("aTop2", 3);
		Game.Run("wait 0.1");
		Assert.Equal("Fewest Balls used: 3", Text("fewestBalls"));
		Assert.All(new[] { "starRating1", "starRating2", "starRating3" }, star => Assert.Equal("whiteStar", Sprite(star)));
	}

	[Fact]
	public void TheModeSwitchKeepsEachModesScoresApart()
	{
		// x 700 turns rotation on and shows modes_0; x 850 turns it off and shows modes_1. Each
		// pass rebuilds the scene, so clearing level 1 once with its single ball stores 1 under
		// that mode's key only.
		foreach (var (x, rotating, sprite, key) in new[] { (700, true, "modes_0", "bTop1"), (850, false, "modes_1", "aTop1") }) {
			Game.ToSelector();
			Game.Run($"tap {x} 576 modesSwitcher", "wait 0.1");
			Assert.Equal(rotating, controller.rotingOn);
			Assert.Equal(sprite, Sprite("modesSwitcher"));
			// The Jump key puts a ball in play before the level is cleared.
			Game.Run("tap 1004 15 forwardButton", "wait 2.1", "key Jump", "wait 0.1");
			Game.ClearLevel();
			Assert.Equal(1, PlayerPrefs.GetInt(key));
			Assert.Equal(1, PlayerPrefs.GetInt("aTop1") + PlayerPrefs.GetInt("bTop1"));
		}
	}

	[Fact]
	public void TheForwardButtonLoadsTheChosenLevel()
	{
		Game.ToSelector();
		// The blackout holds stage 5 for between 1.9 and 2.1 s, then stage 3 builds 4 × 4 × 4 = 64
		// blocks.
		Game.Run("tap 48 153 downButton", "wait 1", "tap 1004 15 forwardButton");
		Assert.Equal(5, controller.gameStage);
		Assert.True(Game.Active("blackout"));
		Game.Run("wait 1.9");
		Assert.Equal(5, controller.gameStage);
		Game.Run("wait 0.2");
		Assert.Equal(3, controller.gameStage);
		Assert.Equal(4 * 4 * 4, Game.Count<block>());
		Assert.Equal(4 * 4 * 4, controller.blocksRemaining);
		Assert.True(Game.Active("playCube") && Game.Active("iLeft") && Game.Active("leftButton") && Game.Active("rightButton"));
	}

	[Fact]
	public void ThePaddleMovesAndTheBallIsLaunchedBouncesAndIsLost()
	{
		Game.ToGame();
		// Holding near the right edge for 0.2 s moves paddlepos to about 2.
		Game.Run("hold 900 100 0.2");
		Assert.InRange(FrontPaddle.paddlepos, 1.9f, 2.1f);
		Game.Run("tap 512 384 playCube", "wait 0.1");
		Assert.Equal(1, controller.ballsUsed);
		Assert.True(ball.gaming);
		Assert.True(ball.posY > -3.75f && ball.up == 1);
		// A ball at the paddle's position bounces up; one 4 units off keeps going down and is
		// lost. Its clone is gone and the count stays at 1 until the ball button is tapped.
		Game.PlaceBall(-3.4f, FrontPaddle.paddlepos);
		Game.Run("wait 0.1");
		Assert.Equal(1, ball.up);
		Game.PlaceBall(-3.4f, FrontPaddle.paddlepos - 4);
		Game.Run("wait 0.1");
		Assert.Equal(-1, ball.up);
		Game.Run("wait 1.5");
		Assert.False(ball.gaming);
		Assert.Null(Game.Ball);
		Assert.Equal(1, controller.ballsUsed);
		Game.Run("wait 6.1", "tap 120 650", "wait 0.1"); // the ball button, shown after a wait
		Assert.Equal(2, controller.ballsUsed);
		Assert.True(ball.gaming);
	}

	/// <summary>
	/// A stored 0 counts as no score: used 1 keeps 1. Stored 3 with 2 used keeps 2; stored 2 with 3
	/// used keeps 2. The text counts the balls just used, singular for one.
	/// </summary>
	[Theory]
	[InlineData(0, 1, 1, "1 Ball Used")]
	[InlineData(3, 2, 2, "2 Balls Used")]
	[InlineData(2, 3, 2, "3 Balls Used")]
	public void CompletingALevelKeepsTheFewestBallsAndShowsThem(int stored, int used, int kept, string shown)
	{
		Game.ToGame();
		PlayerPrefs.SetInt("bTop1", stored);
		Game.Run("key Jump", "wait 0.1");
		// Set after the launch, so the level ends with this count instead of the one the launch
		// made.
		controller.ballsUsed = used;
		Game.ClearLevel();
		Assert.Equal(10, controller.gameStage);
		Assert.Equal(kept, PlayerPrefs.GetInt("bTop1"));
		Assert.Equal(shown, Text("endText"));
		Game.Run("tap 512 384", "wait 0.1");
		Assert.Equal(2, controller.gameStage);
		Assert.True(Game.Active("cubeOut(Clone)"));
	}

	[Fact]
	public void PauseStopsTheBallAndHomeAsksBeforeLeaving()
	{
		Game.ToGame();
		// Pause is stage 6 and holds the ball still; backButton resumes at stage 3. Home asks at
		// stage 9, where x 600 returns to the pause and x 400 leaves for the title without storing
		// a score.
		Game.Run("key Jump", "wait 0.2", "tap 64 672 iLeft", "wait 0.1");
		Assert.Equal(6, controller.gameStage);
		var at = Game.Ball.transform.localPosition;
		Game.Run("wait 0.5");
		Assert.Equal(at, Game.Ball.transform.localPosition);
		Game.Run("tap 64 672 backButton", "wait 0.1");
		Assert.Equal(3, controller.gameStage);
		Assert.NotEqual(at, Game.Ball.transform.localPosition);
		Game.Run("tap 64 672 iLeft", "tap 960 672 homeButton");
		Assert.Equal(9, controller.gameStage);
		Game.Run("tap 600 192 yesNo");
		Assert.Equal(6, controller.gameStage);
		Game.Run("tap 960 672 homeButton", "tap 400 192 yesNo", "wait 0.1");
		Assert.Equal(2, controller.gameStage);
		Assert.Equal(0, PlayerPrefs.GetInt("bTop1") + PlayerPrefs.GetInt("aTop1"));
	}

	[Fact]
	public void TheHomeMenuSetsTheSoundAndResetsScores()
	{
		// A prefs file lets the second rebuild read the sound setting back from disk even though
		// Build restores every static.
		var prefs = Path.GetTempFileName();
		Game.ToSelector(prefs);
		Game.Run("tap 960 672 iRight", "wait 0.1");
		Assert.Equal(7, controller.gameStage);
		Assert.True(Game.Active("credit"));
		Game.Run("tap 600 384 soundMenu", "wait 0.1");
		Assert.Equal((0, 1), (PlayerPrefs.GetInt("audio"), PlayerPrefs.GetInt("audioset")));
		Assert.Equal("on_off_1", Sprite("soundMenu"));
		Game.Run("tap 512 640 reset");
		// With no stored score, reset stays in the home menu instead of asking.
		Assert.Equal(7, controller.gameStage); // no score to reset
		Game.Run("tap 64 672 backButton", "tap 1004 15 forwardButton", "wait 2.1", "key Jump", "wait 0.1");
		Assert.Equal(0, Game.Ball.GetComponent<AudioSource>().volume);

		Game.ToSelector(prefs);
		Assert.False(controller.soundOn);
		PlayerPrefs.SetInt("bTop3", 4);
		Game.Run("tap 960 672 iRight", "tap 512 640 reset");
		Assert.Equal(8, controller.gameStage);
		Game.Run("tap 600 192 yesNo");
		// x 600 on the question keeps the score; x 400 clears it, and both return to stage 7.
		Assert.Equal((7, 4), (controller.gameStage, PlayerPrefs.GetInt("bTop3")));
		Game.Run("tap 512 640 reset", "tap 400 192 yesNo");
		Assert.Equal((7, 0), (controller.gameStage, PlayerPrefs.GetInt("bTop3")));
		File.Delete(prefs);
	}

	[Fact]
	public void ButtonsStandWhereTheScreenPlacesThemAndTheZoomFollowsTheStage()
	{
		Game.ToSelector();
		// The button stands at the world point of its screen corner at depth 5; the selector zooms
		// out to 9 × 1.5 = 13.5, and a game brings the zoom back to 9.
		Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(1004, 15, 5)), Scene.Find("forwardButton").transform.position);
		Assert.Equal(9 * 1.5f, Camera.main.orthographicSize);
		Game.Run("tap 1004 15 forwardButton", "wait 2.2");
		Assert.Equal(Camera.main.ScreenToWorldPoint(new Vector3(64, 672, 5)), Scene.Find("iLeft").transform.position);
		Assert.Equal(9, Camera.main.orthographicSize);
	}
}
