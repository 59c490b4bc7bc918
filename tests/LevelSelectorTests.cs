/*
 * Drives the level selector with scripted taps. The down and up arrows change
 * controller.blocksPerSide in steps of two between 2 and 10, and each arrow hides at its end of
 * that range.
 */
using Xunit;

public class LevelSelectorTests
{
	[Fact]
	public void TheArrowsShowWhereTheyLeadAndStepOneLevelEachTap()
	{
		Game.ToSelector();
		Assert.Equal(2, controller.blocksPerSide);
		Assert.True(Game.Active("downButton"));
		Assert.False(Game.Active("upButton"));
		// Each down tap adds two blocks per side and moves levelsPos on by 15.
		foreach (var (blocks, position) in new[] { (4, 15f), (6, 30f) }) {
			Game.Run("tap 48 153 downButton", "wait 1");
			Assert.Equal(blocks, controller.blocksPerSide);
			Assert.Equal(position, Game.Get<controller>("controller").levelsPos);
		}
		Assert.True(Game.Active("upButton") && Game.Active("downButton"));
		Game.Run("tap 48 153 downButton", "wait 1", "tap 48 153 downButton", "wait 1");
		Assert.Equal(10, controller.blocksPerSide);
		Assert.True(Game.Active("upButton"));
		Assert.False(Game.Active("downButton"));
		Game.Run("tap 48 612 upButton", "wait 1");
		Assert.Equal(8, controller.blocksPerSide);
	}

	[Fact]
	public void ThePreviewShowsTheChosenLevelsBlocks()
	{
		Game.ToSelector();
		// The preview holds four times blocksPerSide squared: 16 at level 2, and 64 after one tap
		// to 4.
		Assert.Equal(4 * 2 * 2, Game.Count<fakeBlock>());
		Game.Run("tap 48 153 downButton", "wait 1");
		Assert.Equal(4 * 4 * 4, Game.Count<fakeBlock>());
		Assert.Equal(4 * 4 * 4, controller.fakeBlockCount);
	}
}
