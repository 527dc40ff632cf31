/*
 * Checks the title screen and the menu reached from it: the start-up drawing, page limits, where
 * each menu entry leads, and the home button, each on a fresh save through GameRun.
 */
using Xunit;

public class TitleMenuTests
{
	[Fact]
	public void StartShowsTheTitleWithBothChicks()
	{
		using (GameRun g = new GameRun()) {
			string shown = g.Run("wait 1", "show");
			Assert.Equal(1, g.main.gameScene);
			// U (head type 0) and O (head type -1) from charaData, each on its own sheet
			Assert.Equal(new[] { 0, -1 }, new[] { g.data.charaHeadType[0], g.data.charaHeadType[1] });
			Assert.Contains("HeadP1 draws Sprites/HiyokoHeads1/0", shown);
			Assert.Contains("HeadP2 draws Sprites/HiyokoHeads2/0", shown);
			// Searches the whole output rather than the Run result, because start-up music is
			// printed before the first command and Run excludes it.
			Assert.Contains("music: bgm", g.output.ToString());
		}
	}

	[Fact]
	public void MenuPagesStopAtBothEnds()
	{
		using (GameRun g = new GameRun()) {
			g.Run("wait 1", "click StartButtonTitle", "wait 2");
			// Four clicks each way, ending on pages 4 and 1; a missing limit would move past
			// either end.
			for (int i = 0; i < 4; i++) g.Run("click SelectMenuButtonRight", "wait 1");
			Assert.Equal(4, UnityEngine.GameObject.Find("MenuControler").GetComponent<menuControler>().currentMenuNum);
			for (int i = 0; i < 4; i++) g.Run("click SelectMenuButtonLeft", "wait 1");
			Assert.Equal(1, UnityEngine.GameObject.Find("MenuControler").GetComponent<menuControler>().currentMenuNum);
		}
	}

	[Theory]
	[InlineData("Mode1Button", 18, 1)]
	[InlineData("Mode2Button", 15, 2)]
	[InlineData("Mode3Button", 8, 0)]
	public void EachMenuEntryReachesItsScene(string button, int scene, int mode)
	{
		using (GameRun g = new GameRun()) {
			// Each button must set its scene and modeSelect within 3 s; Mode3Button leaves
			// modeSelect at 0.
			g.Run("wait 1", "click StartButtonTitle", "wait 2", "click " + button, "wait 3");
			Assert.Equal(scene, g.main.gameScene);
			Assert.Equal(mode, g.main.modeSelect);
			Assert.Equal(0, UnityEngine.Engine.Errors);
		}
	}

	[Fact]
	public void StoryEntryOpensTheContinueChoiceOnceTheStoryHasBegun()
	{
		using (GameRun g = new GameRun("firstStory=1", "coinTotal=30")) {
			g.Run("wait 1", "click StartButtonTitle", "wait 2", "click Mode1Button", "wait 3");
			// Once firstStory is saved, story entry shows scene 16 instead of the opening and must
			// not spend coins.
			Assert.Equal(16, g.main.gameScene);
			Assert.Equal(30, g.main.coinTotal);
			g.Run("click BackButton", "wait 2");
			Assert.NotEqual(16, g.main.gameScene);
		}
	}

	[Fact]
	public void HomeButtonBringsBackTheTitleWithTheSavedCoins()
	{
		using (GameRun g = new GameRun("firstStory=1", "coinTotal=9")) {
			g.Run("wait 1", "click StartButtonTitle", "wait 2", "click Mode1Button", "wait 2");
			gameMain before = g.main;
			string shown = g.Run("click HomeButton", "wait 1", "show");
			// Home must build a new gameMain, so the old reference is compared by identity; the
			// state line then shows scene 1 with the saved 9 coins.
			Assert.NotSame(before, g.main);
			Assert.Contains("music: bgm1", shown);
			Assert.Contains("scene 1  mode 0  coins 9", shown);
			g.Run("click StartButtonTitle", "wait 2");
			Assert.Equal(12, g.main.gameScene);
		}
	}
}
