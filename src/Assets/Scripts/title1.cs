/*
 * Writes player 1's rank under the name from gameMain.charaID1. Ids 0 and 1 use the stored hiyoko
 * ranks, 51 and 52 get fixed ranks, and the others get a rank scaled from the id. titleName is the
 * one list the other title scripts read.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//プレイヤー1の番付 (名前の下)。ひよこは自分の番付、相手は強さの順、王さま 12、親方 13
[System.Serializable]
public class title1 : MonoBehaviour {
	public int charaID1;
	public int charaTitle;
	public string[] titleName = {
		"新弟子", "前相撲", "序ノ口", "序二段", "三段目", "幕下", "十両",
		"前頭", "小結", "関脇", "大関", "横綱", "王者", "親方"
	};

	public virtual void CharaUpdate () {
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaID1 = gameMain.charaID1;
		if (charaID1 == 0) {
			charaTitle = gameMain.HiyokoTitleU;
		} else if (charaID1 == 1) {
			charaTitle = gameMain.HiyokoTitleO;
		} else if (charaID1 == 51) {
			charaTitle = 12;
		} else if (charaID1 == 52) {
			charaTitle = 13;
		} else {
			// Ids 2..50 spread over ranks 0..10 with integer division: id 2 gives 0, id 26 gives
			// 264/49 = 5, id 50 gives 528/49 = 10.
			charaTitle = (charaID1 - 2) * 11 / 49;
		}
		Text t = GetComponent("Text") as Text;
		// charaTitle indexes titleName, so it must lie in 0..13, the table's 14 entries.
		t.text = titleName[charaTitle];
	}
}
