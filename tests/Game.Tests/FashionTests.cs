/*
 * Drives the game through the title and menu into the dressing-up room (scene 8) with GameRun
 * commands. Choosing an item not yet owned opens the purchase screen (scene 17). There, yes spends
 * the coins and unlocks, wears and saves the item, while no leaves coins and unlocks unchanged.
 * Wearing an owned item skips that screen. The show (scene 9) brings in unlocked guests and worn
 * fashions and goes back to the room on a touch.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FashionTests
{
	// タイトル → メニュー3ページ目 → きせかえ (scene 8)
	static readonly string[] room = { "wait 1", "click StartButtonTitle", "wait 2", "click SelectMenuButtonRight", "wait 1",
		"click SelectMenuButtonRight", "wait 1", "click Mode3Button", "wait 2" };

	/// <summary>
	/// Reads the Text of the object with that name; a missing object or component ends the test
	/// with a NullReferenceException.
	/// </summary>
	static string Text(string name) { return GameObject.Find(name).GetComponent<Text>().text; }

	[Fact]
	public void BuyingSpendsTheCoinsUnlocksWearsAndIsSaved()
	{
		using (GameRun g = new GameRun("firstStory=1", "coinTotal=500")) {
			g.Run(room);
			g.Run("click SelectButtonRightU", "wait 1");
			Assert.Equal("赤いまわし", Text("FashionNameU"));
			Assert.Equal("30", Text("FashionCostU"));
			g.Run("click ChangeButtonU", "wait 1");
			Assert.Equal(17, g.main.gameScene);
			Assert.Equal("30", Text("BuyFashionCost"));
			g.Run("click YesButton", "wait 2");
			Assert.Equal(8, g.main.gameScene);
			// The 500 starting coins minus the cost of 30 shown on the purchase screen.
			Assert.Equal(470, g.main.coinTotal);
			Assert.Equal(1, g.data.fashionAvailableU[1]);
			Assert.Equal(1, g.main.HiyokoFashionU);
			Assert.Equal("105", Text("PowerNumUnderU"));   // ちから +5%
			// An owned item shows no cost.
			Assert.Equal("", Text("FashionCostU"));

			// Coins, the unlock flag and the worn item must all come back from saved data.
			g.Restart();
			Assert.Equal(470, g.main.coinTotal);
			Assert.Equal(1, g.data.fashionAvailableU[1]);
			Assert.Equal(1, g.main.HiyokoFashionU);
		}
	}

	[Fact]
	public void WearingAnOwnedFashionChangesTheWrestlersTotalsWithoutTheShop()
	{
		// fao3=1 makes head item 3 owned from the start, so three steps right reach it and
		// ChangeButtonO wears it without opening scene 17.
		using (GameRun g = new GameRun("firstStory=1", "coinTotal=500", "fao3=1")) {
			g.Run(room);
			g.Run("click SelectButtonRightO", "wait 1", "click SelectButtonRightO", "wait 1", "click SelectButtonRightO", "wait 1");
			g.Run("click ChangeButtonO", "wait 1");
			Assert.Equal(8, g.main.gameScene);
			// No coins are spent on an owned item.
			Assert.Equal(500, g.main.coinTotal);
			Assert.Equal(3, g.main.HiyokoFashionO);
			Assert.Equal(3, PlayerPrefs.GetInt("HiyokoFashionO"));
			// 麦わらぼうし: ちから -5%, ねばり +10%
			Assert.Equal(new[] { "95", "110", "95", "110" },
				new[] { Text("PowerNum2"), Text("PersisNum2"), Text("PowerNumUnderO"), Text("PersisNumUnderO") });
		}
	}

	[Fact]
	public void NoReturnsToTheRoomWithoutPaying()
	{
		using (GameRun g = new GameRun("firstStory=1", "coinTotal=500")) {
			g.Run(room);
			g.Run("click SelectButtonRightBG", "wait 1", "click ChangeButtonBG", "wait 1");
			Assert.Equal(17, g.main.gameScene);
			g.Run("click NoButton", "wait 1");
			Assert.Equal(8, g.main.gameScene);
			Assert.Equal(500, g.main.coinTotal);
			Assert.Equal(0, g.data.fashionAvailableBG[1]);
			Assert.Equal(0, g.main.fashionBG);
		}
	}

	[Fact]
	public void TheShowBringsTheUnlockedGuestsAndReturnsToTheRoom()
	{
		// The prefs unlock characters 41 and 45.
		using (GameRun g = new GameRun("firstStory=1", "ca41=1", "ca45=1")) {
			g.Run(room);
			string shown = g.Run("click StartShowButton", "wait 1");
			Assert.Equal(9, g.main.gameScene);
			Assert.Contains("music: bgm10", shown);
			Assert.NotNull(GameObject.Find("Unkle(Clone)"));
			Assert.Equal(800, GameObject.Find("Pero").transform.position.y);   // こいぬ花 (10) は未解放
			Assert.NotEqual(800, GameObject.Find("Paku").transform.position.y);
			shown = g.Run("click TouchButton", "wait 1");
			Assert.Equal(8, g.main.gameScene);
			Assert.Contains("music: bgm7", shown);
			Assert.Null(GameObject.Find("Unkle(Clone)"));
		}
	}

	[Fact]
	public void TheShowAlsoDrawsTheLastOwnedFashion()
	{
		using (GameRun g = new GameRun("firstStory=1", "fau7=1", "fao7=1")) {
			g.Run(room);
			g.Run("click StartShowButton");
			bool u7 = false, o7 = false;
			// Checks once per second for up to 30 s, because the two bodies need not show item 7
			// at the same moment; each flag stays true once it has been seen.
			for (int i = 0; i < 30 && !(u7 && o7); i++) {
				g.Run("wait 1");
				u7 |= GameObject.Find("BodyP1").GetComponent<body1>().showFashion == 7;
				o7 |= GameObject.Find("BodyP2").GetComponent<body2>().showFashion == 7;
			}
			Assert.True(u7 && o7);
		}
	}
}
