/*
 * Positions a title help button and handles its click. Start places it at x = 0, y = -500 and
 * records its scale as width and height. OnClickButton plays the attached AudioSource and calls
 * gameMain.Help. Swing plays a short squash-and-stretch based on the recorded size.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class helpButtonTitle : MonoBehaviour {

	public float speedIn;	//画面外に出る速さ
	public float speedOut;	//画面に戻る速さ
	public float x1;	//画面外のポジション　x軸
	public float y1;	//元画面へのyの戻り
	public float y2;	//画面外のポジション y軸
	public float width;
	public float height;
	public bool swingFlag;
	public GameObject mainCamera;

	void Start () {
		x1 = 0;
		y1 = -72;
		y2 = -500;
		speedIn = 600;
		speedOut = 800;
		// Swing scales from these saved values, so repeated swings don't compound.
		width = transform.localScale.x;
		height = transform.localScale.y;
		transform.localPosition = new Vector3 (x1,transform.localPosition.y,transform.localPosition.z);
		float y = y2;
		transform.localPosition = new Vector3 (transform.localPosition.x,y,transform.localPosition.z);

	}

	public void OnClickButton(){//ボタンをクリックされたら
		AudioSource audioSource = GetComponent <AudioSource>();
		audioSource.Play ();
		gameMain m = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		// mainCamera must be set and carry a gameMain component.
		m.Help ();
	}

	/// <summary>
	/// Width goes 1.02, 1.04, 1.02, 1 times width while height goes 0.98, 0.96, 0.98, 1 times
	/// height, 0.2 s per step, 0.8 s in all, ending at the original size.
	/// </summary>
	public IEnumerator Swing(){
		// swingFlag is true for the whole run and false only after the final wait.
		swingFlag = true;

		float scalex = width*1.02f;
		transform.localScale = new Vector3 (scalex, transform.localScale.y, transform.localScale.z);
		float scaley = height*0.98f;
		transform.localScale = new Vector3 (transform.localScale.x, scaley, transform.localScale.z);
		yield return new WaitForSeconds(0.2F);

		scalex = width*1.04f;
		transform.localScale = new Vector3 (scalex, transform.localScale.y, transform.localScale.z);
		scaley = height*0.96f;
		transform.localScale = new Vector3 (transform.localScale.x, scaley, transform.localScale.z);
		yield return new WaitForSeconds(0.2F);

		scalex = width*1.02f;
		transform.localScale = new Vector3 (scalex, transform.localScale.y, transform.localScale.z);
		scaley = height*0.98f;
		transform.localScale = new Vector3 (transform.localScale.x, scaley, transform.localScale.z);
		yield return new WaitForSeconds(0.2F);

		scalex = width*1f;
		transform.localScale = new Vector3 (scalex, transform.localScale.y, transform.localScale.z);
		scaley = height*1f;
		transform.localScale = new Vector3 (transform.localScale.x, scaley, transform.localScale.z);
		yield return new WaitForSeconds(0.2F);

		swingFlag = false;
	}

}
