/*
 * Shows player 2's rank reading from TitleKana1's table at Title2's charaTitle. Title2's
 * CharaUpdate must run first in the same pass, otherwise the reading lags behind.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//プレイヤー2の番付のよみ
[System.Serializable]
public class titleKana2 : MonoBehaviour {
	public virtual void CharaUpdate () {
		title2 title2 = (title2)GameObject.Find("Title2").GetComponent(typeof(title2));
		titleKana1 titleKana1 = (titleKana1)GameObject.Find("TitleKana1").GetComponent(typeof(titleKana1));
		Text t = GetComponent("Text") as Text;
		t.text = titleKana1.titleKana[title2.charaTitle];
	}
}
