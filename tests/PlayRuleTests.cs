/*
 * Checks play rules through scripted input. Wrapping the paddle onto the next side turns the world
 * in 90 degree steps, the bounce sets the ball's angle and direction, and a ball on another side
 * leaves a block whole.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules of play that the jobs rest on.
public class PlayRuleTests
{
	/// <summary>
	/// Yaw of the world object. In the wrap test, side 1 reads 0 and side 4 reads -90.
	/// </summary>
	static float WorldTurn => Scene.Find("world").transform.eulerAngles.y;

	[Fact]
	public void ThePaddleWrapsPastEitherEdgeOntoTheNextSide()
	{
		Game.ToSelector();
		Game.Run("tap 850 576 modesSwitcher", "tap 1004 15 forwardButton", "wait 2.1");
		Assert.Equal(1, ball.side);
		Game.Run("hold 100 100 0.6"); // past -5: side 1 wraps to 4
		Assert.Equal((4, -90f), (ball.side, WorldTurn));
		// After a wrap the paddle reappears near the opposite edge: positive after leaving left,
		// negative after leaving right.
		Assert.True(FrontPaddle.paddlepos > 3);
		Game.Run("hold 900 100 0.2"); // past 5: side 4 wraps to 1
		Assert.Equal((1, 0f), (ball.side, WorldTurn));
		Assert.True(FrontPaddle.paddlepos < -3);
		Assert.True(Game.Active("secondPaddle"));
	}

	[Theory]
	[InlineData(80, -1, 20, 60, 1)]  // past 90: reflected, and the direction turns
	[InlineData(20, 1, 30, 40, 1)]   // below 0: made positive
	[InlineData(45, -1, 10, 65, -1)]
	public void TheBounceAngleReflectsPast90(float angle, int right, int change, float bounced, int rightAfter)
	{
		Game.Start();
		var struck = new GameObject("ball").AddComponent<ball>();
		struck.ang = angle;
		struck.bouncang = change;
		ball.right = right;
		struck.bounce();
		Assert.Equal((bounced, rightAfter), (struck.ang, ball.right));
	}

	[Fact]
	public void ABlockBreaksOnlyWhenTheBallOverlapsItOnItsOwnSide()
	{
		Game.ToGame();
		Game.Run("key Jump", "wait 0.02");
		var front = Engine.Objects.Select(go => go.GetComponent<block>()).First(b => b != null && b.side == 1);
		var place = front.transform.localPosition;
		// With the ball moved to side 2, overlapping a side 1 block must leave that block in place
		// and blocksRemaining at 15.
		ball.side = 2;
		Game.Run("wait 0.02");
		Game.PlaceBall(place.y, place.z);
		Game.Run("wait 0.04");
		Assert.Contains(front.gameObject, Engine.Objects);
		Assert.Equal(15, controller.blocksRemaining);
	}
}
