/*
 * Shows this Text only while gameMain reports gameScene 4 with modeSelect 1. CharaUpdate sets the
 * Text to text1 or text2 according to gameMain.charaID1.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class faceName : MonoBehaviour {

	public float width;
	public float height;

	public int charaID1 = 0;

	public string text1;
	public string text2;

	public GameObject mainCamera;

	// Update is called once per frame
	new public virtual void Update () {
		//ゲームのシーンごとに変化
		var gm = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		Vector3 scale = transform.localScale;
		if(gm.gameScene == 4 && gm.modeSelect == 1){
				// No method here assigns width or height, so the shown size is whatever those
				// fields hold.
				scale.x = width;
				scale.y = height;
			}else{
				scale.x = 0;
				scale.y = 0;
			}
		transform.localScale = scale;
	}

	//キャラ更新処理
	new public virtual void CharaUpdate () {
		//どこに文字を入力するか決める
		Text targetText = GetComponent("Text") as Text;
		//どのスクリプトを読み込むか決める
		var gm = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		//キャラIDを読み込む
		charaID1 = gm.charaID1;
		//キャラによって変更
		if(charaID1 == 1){
			// ID 1 gives text1 and ID 0 gives text2; other IDs leave the Text unchanged.
			targetText.text = text1;
		}else if(charaID1 == 0){
			targetText.text = text2;
		}
	}
}
