/*
 * Slides help page 1 sideways and shrinks it as it leaves the centre. helpControler holds
 * currentMenuNum and nextMenuNum. While they differ, Update starts ChangePosition each frame,
 * which moves the page one step toward (selfMenuNum - nextMenuNum) * menuDistance and, on arrival,
 * sets currentMenuNum to end the transition. Pages sit menuDistance apart.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class help1 : MonoBehaviour {

	public float speed;		//　移動スピードを指定
	public int menuDistance;	//　画面の移動を指定
	public float x1;
	public float width;	//画面の横サイズを取得
	public float height;	//画面の縦サイズを取得
	public GameObject helpControler;
	/// <summary>
	/// Page 1 starts at x = (1 - 1) * 800 = 0, the centre.
	/// </summary>
	private int selfMenuNum = 1;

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
		// StartCoroutine runs ChangePosition up to its first yield right away, so the step happens
		// in this frame.
		if (controller.nextMenuNum != controller.currentMenuNum)
			StartCoroutine("ChangePosition");

		if (transform.localPosition.x == 0) {//サイズ変更
			float scale = width;
			transform.localScale = new Vector3 (scale, transform.localScale.y, transform.localScale.z);

		} else {
			// Width falls linearly with distance from the centre: at x = 400 it is half of width,
			// and at |x| >= 800 it is 0.
			float scale = width * (menuDistance - Mathf.Min (menuDistance, Mathf.Abs (transform.localPosition.x))) / menuDistance;
			transform.localScale = new Vector3 (scale, transform.localScale.y, transform.localScale.z);	
		}
	}

	public IEnumerator ChangePosition(){//目的の位置に移動する関数
		helpControler helpControler = (helpControler)this.helpControler.GetComponent (typeof(helpControler));
		// With nextMenuNum 2 the target is (1 - 2) * 800 = -800, one page to the left.
		int nextMenuPosition = (selfMenuNum - helpControler.nextMenuNum) * menuDistance;

		if (helpControler.nextMenuNum > helpControler.currentMenuNum) {//　画面切り替えのボタンが押下されたら

			if (transform.localPosition.x > nextMenuPosition) {
				float x = transform.localPosition.x - Time.deltaTime *speed;	//計算
				transform.localPosition = new Vector3 (x, transform.localPosition.y, transform.localPosition.z); //移動	
			} else if (transform.localPosition.x <= nextMenuPosition) {	//Xの位置が移動距離以下なら
				// Snapping to the exact target keeps x at whole page positions, so the x == 0
				// check in Update can match.
				int x1 = nextMenuPosition;
				transform.localPosition = new Vector3 (x1, transform.localPosition.y, transform.localPosition.z);//移動す
				// Coroutines started meanwhile snap again and wait too; currentMenuNum changes
				// when the first wait ends, which stops Update from starting more.
				yield return new WaitForSeconds (0.1f);
				helpControler.currentMenuNum = helpControler.nextMenuNum;	//　静止と同時に画面を切り替え
			}
			yield break;

		} else if (helpControler.nextMenuNum < helpControler.currentMenuNum) {	//次の画面が現在の画面より小さい場合

			if (transform.localPosition.x < nextMenuPosition) {	//Xの位置が移動距離以下なら
				float x = transform.localPosition.x + Time.deltaTime *speed;	//計算
				transform.localPosition = new Vector3 (x, transform.localPosition.y, transform.localPosition.z); //移動	
			} else if (transform.localPosition.x >= nextMenuPosition) {
				int x1 = nextMenuPosition;
				transform.localPosition = new Vector3 (x1, transform.localPosition.y, transform.localPosition.z);//移動す
				yield return new WaitForSeconds (0.1f);
				helpControler.currentMenuNum = helpControler.nextMenuNum;	//　静止と同時に画面を切り替え
			}
		}

	}
}
