/*
 * Checks the default unlocks: characters 0 and 1, and the first body and background fashions. It
 * then checks that flags written to PlayerPrefs under the "ca" and "fau" keys come back after a
 * restart, that an untouched head fashion stays locked, and that charaIDMax is 52.
 */
using UnityEngine;
using Xunit;

public class CharaDataTests
{
	[Fact]
	public void UnlocksSurviveARestart()
	{
		using (GameRun g = new GameRun()) {
			charaData cd = g.data;
			Assert.Equal(new[] { 1, 1, 0 }, new[] { cd.charaAvailable[0], cd.charaAvailable[1], cd.charaAvailable[2] });
			Assert.Equal(1, cd.fashionAvailableU[0]);
			Assert.Equal(1, cd.fashionAvailableBG[0]);
			Assert.Equal(0, cd.fashionAvailableU[3]);

			// 勝ち (gameMain.AfterMatch) と購入 (yesButton) が書くキー
			cd.charaAvailable[7] = 1;
			PlayerPrefs.SetInt("ca" + 7, cd.charaAvailable[7]);
			cd.fashionAvailableU[3] = 1;
			PlayerPrefs.SetInt("fau" + 3, 1);
			g.Restart();

			cd = g.data;
			Assert.Equal(1, cd.charaAvailable[7]);
			Assert.Equal(1, cd.fashionAvailableU[3]);
			Assert.Equal(0, cd.fashionAvailableO[3]);
			cd.ReadFashionData();
			Assert.Equal(1, cd.fashionAvailableU[3]);
			Assert.Equal(52, g.main.charaIDMax);
		}
	}
}
