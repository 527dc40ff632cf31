/*
 * Shows this Image only while gameMain reports gameScene 4 with modeSelect 1. Start saves the
 * Image's size and picks one of two sprites from gameMain.charaID1, and CharaUpdate repeats that
 * choice when called.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class faceImage : MonoBehaviour {

	public float width;
	public float height;

	public int charaID1 = 0;

	public Sprite sprite1;
	public Sprite sprite2;

	public GameObject mainCamera;

	// Use this for initialization
	new public virtual void Start () {
		//画像サイズをスクリプト上で記憶
		width = transform.localScale.x;
		height = transform.localScale.y;
		//ゲームスタート時にキャラ更新
		CharaUpdate();
	}
	
	// Update is called once per frame
	new public virtual void Update () {
		//ゲームのシーンごとに変化
		var gm = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		// Only x and y switch between the saved size and zero; z keeps its current value.
		Vector3 scale = transform.localScale;
		if(gm.gameScene == 4 && gm.modeSelect == 1){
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
		//透明にする
		int alphaTmp1 = 0;
		Color alphaChange1 = GetComponent<Image>().color;
		alphaChange1.a = alphaTmp1;
		GetComponent<Image>().color = alphaChange1;
		//キャラに合わせて読み込む
		var gm = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		charaID1 = gm.charaID1;
		// ID 1 selects sprite1 and ID 0 selects sprite2; any other ID keeps the current sprite.
		if(charaID1 == 1){
			GetComponent<Image>().sprite = sprite1;
		}else if(charaID1 == 0){
			GetComponent<Image>().sprite = sprite2;
		}

		//不透明にする
		int alphaTmp2 = 1;
		// Alpha goes to 0 and back to 1 within one call with no yield, so the Image ends fully
		// opaque whatever its alpha was before.
		Color alphaChange2 = GetComponent<Image>().color;
		alphaChange2.a = alphaTmp2;
		GetComponent<Image>().color = alphaChange2;
	}
}
