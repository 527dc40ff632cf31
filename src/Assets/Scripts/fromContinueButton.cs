/*
 * Button that starts at local position (0, -500), plays its AudioSource when clicked, then after
 * 0.4 seconds makes the gameMain on mainCamera flash and run BeforeMatch. Swing is a separate
 * squash-and-stretch coroutine built on the stored base scale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class fromContinueButton : MonoBehaviour
{
	public float speedIn;
	public float speedOut;
	public float x1;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool swingFlag;
	public bool buttonFlag;
	public GameObject mainCamera;
	
	virtual public void Start() {
		x1 = 0;
		y1 = -200;
		y2 = -500;
		speedIn = 1200;
		speedOut = 1600;
		// Rest size for Swing: each step scales from these values, and the last step restores them
		// exactly.
		width = transform.localScale.x;
		height = transform.localScale.y;
		transform.localPosition = new Vector3(x1,y2,transform.localPosition.z);
	}
	
	virtual public void OnClickButton() {
		AudioSource audioSource = GetComponent<AudioSource>();
		audioSource.Play();
		StartCoroutine(ChangeScene());
	}
	
	virtual public IEnumerator Swing() {
		// swingFlag stays true for the four 0.2 s steps; for example, width 100 goes 102, 104,
		// 102, 100.
		swingFlag = true;
		transform.localScale = new Vector3(width*1.02f,height*0.98f,transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		transform.localScale = new Vector3(width*1.04f,height*0.96f,transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		transform.localScale = new Vector3(width*1.02f,height*0.98f,transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		transform.localScale = new Vector3(width*1.00f,height*1.00f,transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		swingFlag = false;
	}
	
	virtual public IEnumerator ChangeScene() {
		gameMain _gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		yield return new WaitForSeconds(0.4f);
		_gameMain.flashAlpha = 1.7f;
		_gameMain.super = false;
		// Started on this component, so BeforeMatch stops if this button's GameObject is
		// deactivated.
		StartCoroutine(_gameMain.BeforeMatch());
	}
	
	virtual public void Main () {
	}
}
