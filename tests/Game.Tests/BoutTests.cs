// The bout: shadow1 / shadow2 on the ring. A story bout from the continue menu, won by flicks or lost standing still,
// and the ring rule (the first shadow out decides, the second changes nothing).
using UnityEngine;
using Xunit;

public class BoutTests
{
	/// <summary>
	/// Starts from a save that has begun the story, so Mode1Button opens the continue choice
	/// instead of the opening story.
	/// </summary>
	static GameRun StoryBout()
	{
		GameRun g = new GameRun("charaOrderNum=1", "firstStory=1");
		g.Run("wait 1", "click StartButtonTitle", "wait 2", "click Mode1Button", "wait 2", "click FromContinueButton", "wait 1");
		Assert.Equal(4, g.main.gameScene);
		Assert.Equal(2, g.main.charaID2);                       // the first opponent of order 1
		g.Run("click StartButton", "wait 4");                   // はっけよい, のこった
		Assert.Equal(2, g.main.gameScene);
		return g;
	}

	[Fact]
	public void FlicksPushTheCpuOutAndWin()
	{
		using (GameRun g = StoryBout()) {
			string shown = g.Run("flick 420 568 620 568", "wait 0.7", "show");   // P1 pulls right, flies left
			Assert.Equal(1, g.main.matchStatus);
			Assert.Equal(6, g.main.gameScene);
			Assert.Contains("CrapTextL(Clone) draws", shown);                  // P1's hardest slap
			Assert.Contains("Win(Clone) draws", shown);
			Assert.Equal(1, g.main.mode1WinCurrent);
			Assert.Equal(0, Engine.Errors);
		}
	}

	[Fact]
	public void StandingStillLosesToTheCpu()
	{
		using (GameRun g = StoryBout()) {
			// The player never touches the screen here; matchStatus 2 marks the CPU's win, as 1
			// marks the player's.
			g.Run("wait 16");
			Assert.Equal(2, g.main.matchStatus);
			Assert.Equal(0, g.main.mode1WinCurrent);
		}
	}

	[Fact]
	public void FirstShadowOutDecidesTheSecondChangesNothing()
	{
		using (GameRun g = StoryBout()) {
			g.main.modeSelect = 2;                                // as in VS: the win is counted too
			// Putting ShadowP2 at x -4 takes it out of the ring, so P1 wins the bout.
			GameObject.Find("ShadowP2").transform.position = new Vector3(-4, 0, 0);
			// The game has to run before the ring sees the moved shadow.
			Player.Wait(0.05f);
			Assert.Equal(1, g.main.matchStatus);
			// This is the second shadow out. It is flagged as out (touchStayOut), yet the result
			// and the win counts stay as they were.
			GameObject.Find("ShadowP1").transform.position = new Vector3(4, 0, 0);
			Player.Wait(0.05f);
			Assert.Equal(1, g.main.matchStatus);
			Assert.Equal(1, g.main.mode2Win1P);
			Assert.Equal(0, g.main.mode2Win2P);
			Assert.True(GameObject.Find("ShadowP1").GetComponent<shadow1>().touchStayOut);
		}
	}
}
