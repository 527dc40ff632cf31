/*
 * Slides help page 2, which starts at x = (2 - 1) * 800 = 800, one page right of centre, and
 * scales its width by its distance from the centre. It reads the same helpControler fields as
 * help1 and moves toward (2 - nextMenuNum) * 800 on each frame that they differ. Here
 * ChangePosition is a plain method that never writes currentMenuNum; in the shown code, help1 sets
 * that field and so ends the motion.
 */
using UnityEngine;

public class help2 : MonoBehaviour {

	public float speed;		//　移動スピードを指定
	public int menuDistance;	//　画面の移動を指定
	public float x1;
	public float width;	//画面の横サイズを取得
	public float height;	//画面の縦サイズを取得
	public GameObject helpControler;
	private int selfMenuNum = 2;

	public void Start(){
		speed = 2000;
		menuDistance = 800;
		// 初期値を設定
		x1 = (selfMenuNum - 1) * menuDistance;	//　初期位置
		width = transform.localScale.x;
		height = transform.localScale.y;
		transform.localPosition = new Vector3 (x1, transform.localPosition.y, transform.localPosition.z);

	}

	public void Update () {
		helpControler controller = (helpControler)this.helpControler.GetComponent (typeof(helpControler));	
		if (controller.nextMenuNum != controller.currentMenuNum)
			ChangePosition();

		if (transform.localPosition.x == 0) {//サイズ変更
			float scale = width;
			transform.localScale = new Vector3 (scale, transform.localScale.y, transform.localScale.z);

		} else {
			// Same linear shrink as help1: at x = 600 the width is a quarter of width.
			float scale = width * (menuDistance - Mathf.Min (menuDistance, Mathf.Abs (transform.localPosition.x))) / menuDistance;
			transform.localScale = new Vector3 (scale, transform.localScale.y, transform.localScale.z);	
		}
	}

	public void ChangePosition(){//目的の位置に移動する関数
		helpControler controller = (helpControler)this.helpControler.GetComponent (typeof(helpControler));
		// For nextMenuNum 2 the target is 0, the centre; for 1 it is 800.
		int menuPosition = (selfMenuNum - controller.nextMenuNum) * menuDistance;

		if (controller.nextMenuNum > controller.currentMenuNum) {//　画面切り替えのボタンが押下されたら

			if (transform.localPosition.x > menuPosition) {
				// At 2000 units per second, an 800-unit slide takes about 0.4 s.
				float x = transform.localPosition.x - Time.deltaTime *speed;	//計算
				transform.localPosition = new Vector3 (x, transform.localPosition.y, transform.localPosition.z); //移動	
			} else if (transform.localPosition.x <= menuPosition) {	//Xの位置が移動距離以下なら
				// Overshoot is clamped to the target so the page rests exactly on it.
				int x1 = menuPosition;
				transform.localPosition = new Vector3 (x1, transform.localPosition.y, transform.localPosition.z);//移動す
			}
			return;

		} else if (controller.nextMenuNum < controller.currentMenuNum) {	//次の画面が現在の画面より小さい場合

			if (transform.localPosition.x < menuPosition) {	//Xの位置が移動距離以下なら
				float x = transform.localPosition.x + Time.deltaTime *speed;	//計算
				transform.localPosition = new Vector3 (x, transform.localPosition.y, transform.localPosition.z); //移動	
			} else if (transform.localPosition.x >= menuPosition) {
				int x1 = menuPosition;
				transform.localPosition = new Vector3 (x1, transform.localPosition.y, transform.localPosition.z);//移動す
			}
		}

	}
}
