/*
 * Drives the help pages, the mute toggle, the share buttons and the bonus story replays through
 * GameRun, each test on its own fresh save. Each test checks scene numbers, saved preferences and
 * the lines the engine printed while the commands ran. Scene changes are read from gameMain after
 * timed waits, so each wait must cover the transition the next assertion expects. Share checks
 * rebuild the expected text from charaData, so the assertions follow the game's own strings.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Finds the help controller by object name at the moment of the call, so it reads the page
	/// number as it stands after the last command.
	/// </summary>
	static helpControler Help() { return GameObject.Find("HelpControler").GetComponent<helpControler>(); }

	[Fact]
	public void HelpPagesStopAtBothEndsAndBackReturnsToTheTitle()
	{
		using (GameRun g = new GameRun()) {
			// Run returns only the output added by these commands, so the music and ad lines
			// checked below come from opening help, not from start-up.
			string shown = g.Run("wait 1", "click HelpButtonTitle", "wait 1");
			Assert.Equal(10, g.main.gameScene);
			Assert.Contains("music: bgm12", shown);
			Assert.Contains("ad: hide banner", shown);
			// Clicks twice in each direction; checking the slide position x of 0 as well as the
			// number means a page counted but not moved into view still fails.
			for (int i = 0; i < 2; i++) g.Run("click SelectHelpButtonRight", "wait 1");
			Assert.Equal(2, Help().currentMenuNum);
			Assert.Equal(0f, GameObject.Find("Help2").transform.localPosition.x);
			for (int i = 0; i < 2; i++) g.Run("click SelectHelpButtonLeft", "wait 1");
			Assert.Equal(1, Help().currentMenuNum);
			Assert.Equal(0f, GameObject.Find("Help1").transform.localPosition.x);
			shown = g.Run("click BackButton", "wait 1");
			Assert.Equal(1, g.main.gameScene);
			Assert.Contains("music: bgm1", shown);
		}
	}

	[Fact]
	public void MuteIsSavedAndRestoredOnTheNextStart()
	{
		using (GameRun g = new GameRun()) {
			// Muting takes effect at once: the listener volume is already 0 after 0.1 s.
			g.Run("wait 1", "click SoundButton", "wait 0.1");
			Assert.Equal(0f, AudioListener.volume);
			// Restart starts the game again on the same prefs file, which is how the saved mute is
			// read back; Run still returns only lines added afterwards.
			g.Restart();
			string shown = g.Run("wait 0.1", "click StartButtonTitle", "wait 1");
			Assert.Equal(1, g.main.soundMute);
			Assert.Equal("muteOn", GameObject.Find("SoundButton").GetComponent<Image>().sprite.name);
			// The title music still starts while muted, and its line carries the muted tag.
			Assert.Contains("music: bgm12 (muted)", shown);
			g.Run("click SoundButton", "wait 0.1");
			Assert.Equal(1f, AudioListener.volume);
			Assert.Equal("muteOff", GameObject.Find("SoundButton").GetComponent<Image>().sprite.name);
			Assert.Equal(0, PlayerPrefs.GetInt("soundMute"));
		}
	}

	/// <summary>
	/// The tweet text gets the hashtag before escaping, while the LINE text uses UTF-8 escaping;
	/// the trailing newline pins the end of each URL, so extra query parts would fail.
	/// </summary>
	static void AssertShared(string opened, string text)
	{
		Assert.Contains("open URL: http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(text + " #ルルロロ") + "\n", opened);
		Assert.Contains("open URL: http://line.naver.jp/R/msg/text/?" + WWW.EscapeURL(text, System.Text.Encoding.UTF8) + "\n", opened);
	}

	[Fact]
	public void ShareAfterAWonStoryBoutNamesTheBeatenOpponent()
	{
		// The save skips the opening and fixes the opponent order, so continuing leads straight to
		// a bout the scripted flick wins.
		using (GameRun g = new GameRun("charaOrderNum=1", "firstStory=1")) {
			g.Run("wait 1", "click StartButtonTitle", "wait 2", "click Mode1Button", "wait 2", "click FromContinueButton", "wait 1");
			g.Run("click StartButton", "wait 4", "flick 420 568 620 568", "wait 2");
			Assert.Equal(new[] { 6, 1, 1 }, new[] { g.main.gameScene, g.main.modeSelect, g.main.matchStatus });
			string opened = g.Run("click TweetButton", "wait 0.1", "click LineButton", "wait 0.1");
			charaData cd = g.data;
			// After a won bout the text is share part 1, the name of opponent charaID2, share part
			// 2, then the URL.
			AssertShared(opened, cd.shareText[1] + cd.charaName[g.main.charaID2] + cd.shareText[2] + cd.shareURL);
			// The escaped name is also checked on its own, so a different opponent for this order
			// fails even if the text is assembled correctly.
			Assert.Contains(WWW.EscapeURL("こぶた山"), opened);
		}
	}

	// タイトル (1) は共通の文、続きの画面 (14) は負けた相手の名前
	[Theory]
	[InlineData(1, -1)]
	[InlineData(14, 3)]
	public void ShareTextOnTheTitleAndTheContinueScreen(int scene, int tail)
	{
		using (GameRun g = new GameRun()) {
			g.Run("wait 1");
			// The state is set by hand instead of played to: scene 1 expects the common
			// shareText[0], scene 14 expects opponent 7's name between parts 1 and 3.
			g.main.gameScene = scene; g.main.modeSelect = 1; g.main.matchStatus = 2; g.main.charaID2 = 7;
			string opened = g.Run("wait 0.5", "click TweetButton", "wait 0.1", "click LineButton", "wait 0.1");
			charaData cd = g.data;
			AssertShared(opened, tail < 0 ? cd.shareText[0] + cd.shareURL : cd.shareText[1] + cd.charaName[7] + cd.shareText[tail] + cd.shareURL);
			// Sharing must leave the scene unchanged.
			Assert.Equal(scene, g.main.gameScene);
		}
	}

	[Theory]
	[InlineData("PrologueButton", 18)]
	[InlineData("KingAppearButton", 22)]
	[InlineData("EpilogueButton", 23)]
	public void BonusReplayPlaysItsStoryAndReturnsToTheMenu(string button, int scene)
	{
		// 40 coins in the save let the test check that a replay spends nothing.
		using (GameRun g = new GameRun("firstStory=1", "coinTotal=40")) {
			g.Run("wait 1", "click StartButtonTitle", "wait 1", "click " + button, "click " + button, "wait 8");
			Assert.Equal(scene, g.main.gameScene);
			// Taps at most 60 times and stops as soon as the scene changes, so a story that never
			// ends fails on the scene check instead of looping.
			for (int i = 0; i < 60 && g.main.gameScene == scene; i++) g.Run("click TouchButton", "wait 1");
			g.Run("wait 2");
			Assert.Equal(12, g.main.gameScene);
			Assert.True(g.main.omakeFlag);
			Assert.Equal(40, g.main.coinTotal);
			// No engine errors may have been recorded during the replay.
			Assert.Equal(0, Engine.Errors);
		}
	}
}
