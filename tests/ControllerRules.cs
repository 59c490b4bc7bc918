/*
 * Calls controller's scoring, score keys and level scrolling directly on a newly built scene. Each
 * test sets the statics these methods read and checks the statics and player prefs they write,
 * with no frames run.
 */
using UnityEngine;
using Xunit;

// The scripts keep their state in statics: one test at a time, each on a newly built scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ControllerRules
{
	/// <summary>
	/// Build with no prefs file keeps PlayerPrefs in memory and empty, and restores every static
	/// first.
	/// </summary>
	static controller Start()
	{
		Scene.Build();
		return Scene.Find("controller").GetComponent<controller>();
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, 4)]
	[InlineData(3, 3)]
	[InlineData(6, 2)]
	[InlineData(7, 1)]
	public void StarsFollowTheBestScoreOfTheLevel(int best, int stars)
	{
		var game = Start();
		controller.blocksPerSide = 4; // three stars up to 3 balls, two up to 6
		PlayerPrefs.SetInt("aTop2", best);
		game.whatScore();
		Assert.Equal(stars, controller.stars);
	}

	/// <summary>
	/// With gameStage 10 the stars follow lastScore, the balls of the game just played, not a
	/// stored best.
	/// </summary>
	[Theory]
	[InlineData(1, 4)]
	[InlineData(11, 3)]
	[InlineData(23, 2)]
	[InlineData(24, 1)]
	public void EndStarsFollowTheBallsJustUsed(int used, int stars)
	{
		var game = Start();
		controller.blocksPerSide = 10;
		controller.gameStage = 10;
		controller.lastScore = used;
		game.whatScore();
		Assert.Equal(stars, controller.stars);
	}

	[Fact]
	public void EachLevelAndModeKeepsItsOwnScore()
	{
		var game = Start();
		var paddle = new GameObject("paddle").AddComponent<FrontPaddle>();
		var levels = new[] { 2, 4, 6, 8, 10 };
		for (var i = 0; i < levels.Length; i++) {
			foreach (var rotating in new[] { false, true }) {
				controller.blocksPerSide = levels[i];
				controller.rotingOn = rotating;
				// Scores 1, 2, 11, 12 and so on differ, so each key's value shows which level and
				// mode wrote it: blocks 2 to 10 map to keys 1 to 5, with b for rotating and a
				// otherwise.
				FrontPaddle.gameScore = 10 * i + (rotating ? 2 : 1);
				paddle.whatScore();
				game.whatScore();
				Assert.Equal(FrontPaddle.gameScore, fewst.score);
				Assert.Equal(FrontPaddle.gameScore, PlayerPrefs.GetInt((rotating ? "bTop" : "aTop") + (i + 1)));
			}
		}
	}

	/// <summary>
	/// Levels stand 15 units apart. For example, 22 snaps down to 15, which is 4 blocks; 23 snaps
	/// up to 30; and 53 snaps to 60, which is 2 + 2 × 4 = 10 blocks.
	/// </summary>
	[Theory]
	[InlineData(7, 0, 2, false)]
	[InlineData(8, 15, 4, true)]
	[InlineData(22, 15, 4, false)]
	[InlineData(23, 30, 6, true)]
	[InlineData(53, 60, 10, true)]
	public void AScrollSnapsToTheNearestLevel(float position, int target, int blocks, bool goingUp)
	{
		var game = Start();
		game.levelsPos = position;
		game.lvlpos();
		Assert.Equal(target, game.levelTarget);
		Assert.Equal(blocks, controller.blocksPerSide);
		Assert.Equal(goingUp, controller.levelGoingUp);
		Assert.Equal(!goingUp, controller.levelGoingDown);
	}

	[Fact]
	public void LevelStepsGoOneAtATimeAndStopAtTheEnds()
	{
		var game = Start();
		// The scene starts at 2 blocks; five steps up reach 10 and stay there, and five steps down
		// return to 2 and stay.
		foreach (var blocks in new[] { 4, 6, 8, 10, 10 }) {
			game.levelUp();
			Assert.Equal(blocks, controller.blocksPerSide);
		}
		foreach (var blocks in new[] { 8, 6, 4, 2, 2 }) {
			game.levelDown();
			Assert.Equal(blocks, controller.blocksPerSide);
		}
	}
}
