/*
 * Plays the two-player mode: picking a match length and wrestlers, the first-time explanation,
 * bouts decided by a flick on one half of the screen, and raw two-finger touches fed frame by
 * frame. Wins per side are read from mode2Win1P and mode2Win2P. The scene shown after a bout tells
 * whether the match goes on (4) or ends (12).
 */
using UnityEngine;
using Xunit;

public class VsTests
{
	/// <summary>
	/// The P1 flick runs from x 440 to 620 and the P2 flick from 200 to 20, each on its own half;
	/// which side was flicked decides who wins.
	/// </summary>
	const string flickP1 = "flick 440 568 620 568", flickP2 = "flick 200 568 20 568";   // 右半分は P1、左半分は P2: 外へ引いて相手へはじく

	static void ToSelectMatch(GameRun g) { g.Run("wait 1", "click StartButtonTitle", "wait 2", "click Mode2Button", "wait 1"); }

	static string Bout(GameRun g, string flick) { return g.Run("click StartButton", "wait 3", flick, "wait 1.5", "show"); }

	[Fact]
	public void ThreeBoutMatchFromTheMenu()
	{
		using (GameRun g = new GameRun()) {
			ToSelectMatch(g);
			Assert.Equal(15, g.main.gameScene);
			// Match button 2 gives the three-bout match; two right clicks on side 1 reach a locked
			// wrestler, named ？？？ and drawn with a black head.
			string shown = g.Run("click SelectMatchButton2", "wait 1", "click SelectButtonRight1", "click SelectButtonRight1", "show");
			Assert.Contains("Name1: ？？？", shown);                                                    // こぶた山 はまだ
			Assert.Equal(new Color(0, 0, 0), GameObject.Find("HeadP1").GetComponent<SpriteRenderer>().color);
			shown = g.Run("click SelectButtonLeft1", "click SelectButtonLeft2", "show");
			Assert.Contains("Name1: ひよこO", shown);
			Assert.Contains("Name2: ひよこO", shown);
			Assert.Contains("MatchRoundText: 1回戦!", shown);
			// Without firstVS in the save, the first Start shows scene 20 and needs OK before the
			// bout; afterwards firstVS is 1.
			Assert.Contains("scene 20", g.Run("click StartButton", "show"));                        // 初めての対戦: 説明
			g.Run("click OkButton", "wait 3", flickP1, "wait 1.5");
			Assert.Equal(1, g.main.firstVS);
			Assert.Equal(1, g.main.mode2Win1P);
			Assert.Contains("MatchRoundText: 2回戦!", g.Run("wait 4", "show"));
			// P2 takes the second bout, so each side has one win and a star object exists for
			// each.
			Assert.Contains("scene 6  mode 2  coins 0  matchStatus 2", Bout(g, flickP2));
			Assert.NotNull(GameObject.Find("WinStarPresent(Clone)"));                               // P1 の 1 勝
			Assert.NotNull(GameObject.Find("WinStarCurrent(Clone)"));                               // いまの P2 の 1 勝
			shown = g.Run("wait 4", "show");                                                         // 1 対 1: まだ終わらない
			Assert.Contains("scene 4", shown);
			Assert.Contains("MatchRoundText: 3回戦!", shown);
			Bout(g, flickP1);
			Assert.Contains("scene 12", g.Run("wait 4", "show"));
			Assert.Equal(new[] { 2, 1 }, new[] { g.main.mode2Win1P, g.main.mode2Win2P });
		}
	}

	// 1 番勝負は 1 勝、5 番勝負は 3 勝で終わり、それまでは次の取組へ
	[Theory]
	[InlineData("SelectMatchButton1", 1)]
	[InlineData("SelectMatchButton3", 3)]
	public void TheMatchEndsWhenOneSideHasTheMajority(string button, int needed)
	{
		// firstVS=1 skips the explanation, so every Start goes straight to a bout.
		using (GameRun g = new GameRun("firstVS=1")) {
			ToSelectMatch(g);
			g.Run("click " + button, "wait 1");
			// P2 wins every bout; with needed 3, the first two wins lead to scene 4 and the third
			// to scene 12.
			for (int won = 1; won <= needed; won++) {
				Assert.Contains("scene 6", Bout(g, flickP2));
				Assert.Contains(won < needed ? "scene 4" : "scene 12", g.Run("wait 4", "show"));
			}
			Assert.Equal(new[] { 0, needed }, new[] { g.main.mode2Win1P, g.main.mode2Win2P });
		}
	}

	// 二本の指を同時に: 右半分の指は P1 だけを、左半分の指は P2 だけを動かす (引いた向きの反対へ)
	[Fact]
	public void EachHalfMovesItsOwnWrestler()
	{
		using (GameRun g = new GameRun("firstVS=1")) {
			ToSelectMatch(g);
			g.Run("click SelectMatchButton1", "wait 1", "click StartButton", "wait 3");
			Assert.Equal(2, g.main.gameScene);
			// Touch 0 on the left half and touch 1 on the right begin at y 568, then move and end
			// 150 pixels away, the left finger down and the right one up, one frame per phase.
			TouchPhase[] phases = { TouchPhase.Began, TouchPhase.Moved, TouchPhase.Moved, TouchPhase.Ended };
			for (int i = 0; i < phases.Length; i++) {
				float pull = i == 0 ? 0 : 150;
				Engine.SetTouches(new Touch(0, new Vector2(200, 568 - pull), phases[i]), new Touch(1, new Vector2(440, 568 + pull), phases[i]));
				Engine.Step();
			}
			// Calling SetTouches with no arguments clears the touches, so the later frames see no
			// fingers.
			Engine.SetTouches();
			g.Run("wait 0.1");
			Vector2 v1 = GameObject.Find("ShadowP1").GetComponent<Rigidbody2D>().velocity, v2 = GameObject.Find("ShadowP2").GetComponent<Rigidbody2D>().velocity;
			// Each wrestler must move opposite to its own finger's pull and only along y.
			Assert.True(v1.y < -1 && Mathf.Abs(v1.x) < 0.01f, "P1 " + v1);
			Assert.True(v2.y > 1 && Mathf.Abs(v2.x) < 0.01f, "P2 " + v2);
		}
	}
}
