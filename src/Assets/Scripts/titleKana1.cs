/*
 * Holds readings for the 14 ranks, in the same order as title1.titleName, and shows the one at
 * Title1's charaTitle. Title1's CharaUpdate has to run first, otherwise the previous rank's
 * reading is shown.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

//プレイヤー1の番付のよみ
[System.Serializable]
public class titleKana1 : MonoBehaviour {
	public string[] titleKana = {
		"しんでし", "まえずもう", "じょのくち", "じょにだん", "さんだんめ", "まくした", "じゅうりょう",
		"まえがしら", "こむすび", "せきわけ", "おおぜき", "よこづな", "おうじゃ", "おやかた"
	};

	public virtual void CharaUpdate () {
		title1 title1 = (title1)GameObject.Find("Title1").GetComponent(typeof(title1));
		Text t = GetComponent("Text") as Text;
		t.text = titleKana[title1.charaTitle];
	}
}
