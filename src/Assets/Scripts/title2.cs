/*
 * Does the same as title1 for player 2, using gameMain.charaID2. It keeps no names of its own and
 * reads them from Title1's titleName, so both plates share one list.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//プレイヤー2の番付 (名前の下)。ひよこは自分の番付、相手は強さの順、王さま 12、親方 13
[System.Serializable]
public class title2 : MonoBehaviour {
	public int charaID2;
	public int charaTitle;

	public virtual void CharaUpdate () {
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaID2 = gameMain.charaID2;
		if (charaID2 == 0) {
			charaTitle = gameMain.HiyokoTitleU;
		} else if (charaID2 == 1) {
			charaTitle = gameMain.HiyokoTitleO;
		} else if (charaID2 == 51) {
			charaTitle = 12;
		} else if (charaID2 == 52) {
			charaTitle = 13;
		} else {
			// Same scaling as title1, for example id 14 gives 12*11/49 = 132/49 = 2.
			charaTitle = (charaID2 - 2) * 11 / 49;
		}
		Text t = GetComponent("Text") as Text;
		title1 title1 = (title1)GameObject.Find("Title1").GetComponent(typeof(title1));
		t.text = title1.titleName[charaTitle];
	}
}
