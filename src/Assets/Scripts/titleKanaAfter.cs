/*
 * Shows in this object's Text the reading of the rank reached after a win: titleKana1's titleKana
 * entry at gameMain's TitleAfterU when charaID1 is 0, or at TitleAfterO when it is 1.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//勝って上がった番付のよみ
[System.Serializable]
public class titleKanaAfter : MonoBehaviour {
	public virtual void CharaUpdate () {
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		titleKana1 titleKana1 = (titleKana1)GameObject.Find("TitleKana1").GetComponent(typeof(titleKana1));
		Text t = GetComponent("Text") as Text;
		// Any other charaID1 leaves the text as it was.
		if (gameMain.charaID1 == 0) {
			t.text = titleKana1.titleKana[gameMain.TitleAfterU];
		} else if (gameMain.charaID1 == 1) {
			t.text = titleKana1.titleKana[gameMain.TitleAfterO];
		}
	}
}
