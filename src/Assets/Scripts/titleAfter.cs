/*
 * Shows the rank reached after a win. The index comes from TitleAfterU or TitleAfterO and the name
 * from Title1's table. For any charaID1 other than 0 or 1 the text is left unchanged.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//勝って上がった番付 (gameMain.AfterMatch)
[System.Serializable]
public class titleAfter : MonoBehaviour {
	public virtual void CharaUpdate () {
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		title1 title1 = (title1)GameObject.Find("Title1").GetComponent(typeof(title1));
		Text t = GetComponent("Text") as Text;
		if (gameMain.charaID1 == 0) {
			t.text = title1.titleName[gameMain.TitleAfterU];
		} else if (gameMain.charaID1 == 1) {
			t.text = title1.titleName[gameMain.TitleAfterO];
		}
	}
}
