/*
 * Plays the story mode from prepared saves: the opening, single bouts won or lost with a scripted
 * flick, the prize stage, retries, and the appearance at 49 wins. Bout and Continue bundle the
 * common command sequences and end with show, so the returned text holds the state lines the
 * assertions search. Many values are checked both in gameMain and in PlayerPrefs, so a change that
 * updates the game but skips saving still fails.
 */
using UnityEngine;
using Xunit;

public class StoryTests
{
	/// <summary>
	/// Both flicks start at the same point and differ only in horizontal direction; the tests rely
	/// on the rightward one winning and the leftward one losing.
	/// </summary>
	const string Win = "flick 450 568 640 568", Lose = "flick 450 568 250 568";   // P1 へ向けて / 自分の後ろへ払う

	static string Bout(GameRun g, string flick)
	{
		// The flick comes 2.5 s after start and the state is shown 4 s later; shorter waits may
		// read the state before the result.
		return g.Run("click StartButton", "wait 2.5", flick, "wait 4", "show");
	}

	static string Continue(GameRun g)
	{
		// Goes from the title through the menu to story entry and picks continue, keeping the
		// saved wins and order.
		return g.Run("wait 1", "click StartButtonTitle", "wait 2", "click Mode1Button", "wait 1", "click FromContinueButton", "wait 1", "show");
	}

	[Fact]
	public void TheOpeningReachesTheFirstBout()
	{
		using (GameRun g = new GameRun()) {
			string shown = g.Run("wait 1", "click StartButtonTitle", "wait 2", "click Mode1Button", "wait 4", "show");
			Assert.Contains("HiyokoTalkText: " + g.data.sceneTalk[0], shown);
			// Taps through the opening at most 36 times, only while scene 18 is showing.
			for (int i = 0; i < 36 && g.main.gameScene == 18; i++) g.Run("click TouchButton", "wait 1.2");
			Assert.Equal(4, g.main.gameScene);
			Assert.Equal(21, g.main.coinTotal);   // おばあちゃんの ドスコイン
			// The chosen order must be 1 to 5 and saved, and the opponent must be entry 1 of that
			// order's table; ReadCharaOrder fills the tables before they are read.
			int order = g.main.charaOrderNum;
			Assert.InRange(order, 1, 5);
			Assert.Equal(order, PlayerPrefs.GetInt("charaOrderNum"));
			g.data.ReadCharaOrder();
			int[][] orders = { g.data.charaOrder1, g.data.charaOrder2, g.data.charaOrder3, g.data.charaOrder4, g.data.charaOrder5 };
			Assert.Equal(orders[order - 1][1], g.main.charaID2);

			g.Run("click StartButton", "wait 1");
			Assert.Equal(19, g.main.gameScene);
			g.Run("click OkButton", "wait 2.5");
			// firstStory is saved as 1 only after OK on scene 19; later tests put it in their
			// saves to skip the opening.
			Assert.Equal(1, PlayerPrefs.GetInt("firstStory"));
			Assert.Equal(2, g.main.gameScene);
		}
	}

	[Fact]
	public void AWinCountsSavesAndUnlocks()
	{
		// Starting over must reset current wins to 0, keep the record of 5 in the save, and pick
		// an order other than the saved 2.
		using (GameRun g = new GameRun("firstStory=1", "charaOrderNum=2", "mode1WinCurrent=5", "mode1WinRecord=5")) {
			g.Run("wait 1", "click StartButtonTitle", "wait 2", "click Mode1Button", "wait 1", "click FromBeginningButton", "wait 1");
			Assert.Equal(0, g.main.mode1WinCurrent);   // はじめから: 0勝、新しい順番
			Assert.NotEqual(2, g.main.charaOrderNum);
			Assert.Equal(g.main.charaOrderNum, PlayerPrefs.GetInt("charaOrderNum"));
			int opponent = g.main.charaID2;
			// The opponent starts unavailable; a win sets both charaAvailable and the saved ca key
			// for that ID to 1.
			Assert.Equal(0, g.data.charaAvailable[opponent]);

			Assert.Contains("matchStatus 1", Bout(g, Win));
			Assert.Equal(6, g.main.gameScene);
			Assert.Equal(1, PlayerPrefs.GetInt("mode1WinCurrent"));
			Assert.Equal(5, PlayerPrefs.GetInt("mode1WinRecord"));
			Assert.Equal(1, g.data.charaAvailable[opponent]);
			Assert.Equal(1, PlayerPrefs.GetInt("ca" + opponent));
		}
	}

	[Fact]
	public void ATitleWonRisesOnceAndHidesAgain()
	{
		// With 10 wins saved, the next win must show the new title and save 2 under HiyokoTitleU.
		using (GameRun g = new GameRun("firstStory=1", "charaOrderNum=1", "mode1WinCurrent=10", "mode1WinRecord=10")) {
			Continue(g);
			Assert.Contains("TitleAfter: 序ノ口", g.Run("click StartButton", "wait 2.5", Win, "wait 2", "show"));
			Assert.Equal(2, PlayerPrefs.GetInt("HiyokoTitleU"));
			g.Run("wait 3");
			// Three seconds later the title box has scale x 0.
			Assert.Equal(0f, GameObject.Find("TitleUpBox").transform.localScale.x);   // 上へ抜けたら消える
		}
	}

	[Fact]
	public void ThePrizeStageAddsWhatP1TouchedAndEndsAfterFifteenSeconds()
	{
		// Coins start at 5, so the one coin released by the pot shows as 6.
		using (GameRun g = new GameRun("firstStory=1", "charaOrderNum=1", "coinTotal=5")) {
			Continue(g);
			Bout(g, Win);
			g.Run("click PrizeButton", "wait 0.1");
			Assert.Equal(7, g.main.gameScene);
			// P1 の上に力のちゃんこ鍋
			GameObject p1 = GameObject.Find("ShadowP1");
			// A power pot is spawned on P1's shadow, so P1 touches it within the next frames
			// without any input.
			Object.Instantiate(GameObject.Find("Wall").GetComponent<wall>().nabePower, p1.transform.position, p1.transform.rotation);
			g.Run("wait 2");
			Assert.Equal(101, g.main.HiyokoPowerU);
			Assert.Equal(101, PlayerPrefs.GetInt("HiyokoPowerU"));
			Assert.Equal(6, g.main.coinTotal);   // 出てきた ドスコイン 1枚
			Assert.Equal(6, PlayerPrefs.GetInt("coinTotal"));

			// At this point the countdown reads 4 seconds left; 3.5 s later scene 13 has replaced
			// the stage, and the next bout is against entry 2 of order 1.
			Assert.Contains("GatheringTimeLeft: あと 4 びょう", g.Run("wait 10", "show"));   // 1 秒ごとに 15 から
			g.Run("wait 3.5");
			Assert.Equal(13, g.main.gameScene);
			g.Run("wait 4");
			Assert.Equal(4, g.main.gameScene);
			Assert.Equal(g.data.charaOrder1[2], g.main.charaID2);
		}
	}

	[Fact]
	public void ARetryCostsCoinsAndKeepsTheWinsAndBackLosesThem()
	{
		// With 12 coins the first retry leaves 2, so a retry costs 10; the second retry, with only
		// 2 coins, goes ahead unpaid and still keeps the 3 wins.
		using (GameRun g = new GameRun("firstStory=1", "charaOrderNum=1", "mode1WinCurrent=3", "mode1WinRecord=3", "coinTotal=12")) {
			Continue(g);
			Assert.Contains("matchStatus 2", Bout(g, Lose));
			Assert.Equal(14, g.main.gameScene);
			// A loss saves 0 current wins at once; the retry restores 3 in both game and save.
			Assert.Equal(0, PlayerPrefs.GetInt("mode1WinCurrent"));
			g.Run("click YesButton", "wait 1");
			Assert.Equal(4, g.main.gameScene);
			Assert.Equal(2, g.main.coinTotal);
			Assert.Equal(3, g.main.mode1WinCurrent);
			Assert.Equal(3, PlayerPrefs.GetInt("mode1WinCurrent"));
			Assert.Equal(g.data.charaOrder1[4], g.main.charaID2);

			// コインが足りないとき: 払わずに (yesButton のとおり) 続ける
			Bout(g, Lose);
			g.Run("click YesButton", "wait 1");
			Assert.Equal(2, g.main.coinTotal);
			Assert.Equal(3, g.main.mode1WinCurrent);

			Bout(g, Lose);
			// Back after a loss leaves the saved current wins at 0.
			g.Run("click BackButton", "wait 1");
			Assert.Equal(12, g.main.gameScene);
			Assert.Equal(0, PlayerPrefs.GetInt("mode1WinCurrent"));
		}
	}

	[Fact]
	public void TheKingAppearsAt49Wins()
	{
		// 48 wins and stats of 300 set up a bout expected to be won; the 49th win leads past the
		// prize stage to scene 22 and saves firstKing.
		using (GameRun g = new GameRun("firstStory=1", "charaOrderNum=3", "mode1WinCurrent=48", "mode1WinRecord=48", "HiyokoPowerU=300", "HiyokoPersisU=300")) {
			Continue(g);
			Assert.Contains("matchStatus 1", Bout(g, Win));
			g.Run("click PrizeButton", "wait 19.5");
			Assert.Equal(22, g.main.gameScene);
			Assert.Equal(1, PlayerPrefs.GetInt("firstKing"));
			g.Run("wait 8", "click TouchButton", "wait 2");
			Assert.Equal(4, g.main.gameScene);
			// After that scene the next opponent is ID 51 and the win count stays at 49.
			Assert.Equal(51, g.main.charaID2);
			Assert.Equal(49, g.main.mode1WinCurrent);
		}
	}
}
