/*
 * When CharaUpdate is called, picks a line of dialogue for the character in gameMain.charaID2 and
 * writes it to this Text. Update blanks the text whenever gameScene is not 4.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class charaTalkText : MonoBehaviour {

	public int charaID2;
	public string charaTalk;
	public GameObject mainCamera;

	public virtual void Start () {
	}

	public virtual void Update () {
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (gameMain.gameScene != 4) {
			Text text = GetComponent("Text") as Text;
			text.text = string.Empty;
		}
	}

	public virtual void CharaUpdate () {
		charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));
		charaData.ReadCharaTalk();
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		// Random.Range with ints excludes the upper bound, so rank is 0–1, chain 0–2, comment 0–6
		// and oyakata 0–20.
		int rank = Random.Range(0, 2);
		int chain = Random.Range(0, 3);
		int comment = Random.Range(0, 7);
		int oyakata = Random.Range(0, 21);
		charaID2 = gameMain.charaID2;
		// IDs 51 and 52 use their own tables, indexed by the random numbers. For 51, the table
		// also depends on whether 52 is available.
		if (charaID2 == 51) {
			if (charaData.charaMeet[51] == 0) {//初対面
				charaTalk = charaData.charaTalkKing1[0];
			} else if (charaData.charaAvailable[51] == 0) {//使用不可は認識されてない
				charaTalk = charaData.charaTalkKing2[comment];
			} else if (charaData.charaAvailable[51] == 1 && charaData.charaAvailable[52] == 0) {//封印解除時
				charaTalk = charaData.charaTalkKing3[comment];
			} else if (charaData.charaAvailable[51] == 1 && charaData.charaAvailable[52] == 1) {//通常時
				charaTalk = charaData.charaTalkKing4[comment];
			}
		} else if (charaID2 == 52) {
			if (charaData.charaMeet[52] == 0) {//初対面
				charaTalk = charaData.charaTalkOyakata1[0];
			} else if (charaData.charaAvailable[52] == 0) {//使用不可は認識されてない
				charaTalk = charaData.charaTalkOyakata2[comment];
			} else if (charaData.charaAvailable[52] == 1) {//通常時
				// Only this table is indexed by oyakata, so it picks among 21 entries instead of
				// 7.
				charaTalk = charaData.charaTalkOyakata3[oyakata];
			}
		} else {
			if (charaData.charaMeet[charaID2] == 0) {//初対面
				charaTalk = charaData.charaTalk1[charaID2];
			} else {//通常時
				// If HiyokoTitleU (or HiyokoTitleO when charaID1 is 1) is below 11, charaTalk2 and
				// charaTalk3 are equally likely. At 11 or above, charaTalk4 joins them and each
				// has a one-in-three chance. If charaID1 is neither 0 nor 1, or no branch matches,
				// charaTalk keeps its previous value.
				if (gameMain.charaID1 == 0) {//現在プレイヤー1のキャラ選択中
					if (gameMain.HiyokoTitleU < 11) {
						if (rank == 0) {
							charaTalk = charaData.charaTalk2[charaID2];
						} else {
							charaTalk = charaData.charaTalk3[charaID2];
						}
					} else {
						if (chain == 0) {
							charaTalk = charaData.charaTalk2[charaID2];
						} else if (chain == 1) {
							charaTalk = charaData.charaTalk3[charaID2];
						} else {
							charaTalk = charaData.charaTalk4[charaID2];
						}
					}
				} else if (gameMain.charaID1 == 1) {
					if (gameMain.HiyokoTitleO < 11) {
						if (rank == 0) {
							charaTalk = charaData.charaTalk2[charaID2];
						} else {
							charaTalk = charaData.charaTalk3[charaID2];
						}
					} else {
						if (chain == 0) {
							charaTalk = charaData.charaTalk2[charaID2];
						} else if (chain == 1) {
							charaTalk = charaData.charaTalk3[charaID2];
						} else {
							charaTalk = charaData.charaTalk4[charaID2];
						}
					}
				}
			}
		}
		Text text = GetComponent("Text") as Text;
		text.text = charaTalk;
	}
}
