/*
 * Shows a pause instruction only when gameMain reports gameScene 0 with modeSelect 1, and
 * otherwise hides it by zeroing its scale and moving it to y2.
 */
using UnityEngine;

[System.Serializable]
public class instructionPause : MonoBehaviour {
	
	public float y1;
	public float y2;
	public float width;
	public float height;
	public GameObject mainCamera;
	
	// Use this for initialization
	public virtual void  Awake (){
		// Awake keeps the authored position and scale before any Update can change them, so the
		// show branch can restore them.
		y1 = transform.localPosition.y;
		y2 = -1000;
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (gameMain.gameScene == 0 && gameMain.modeSelect == 1) {
			transform.localPosition = new Vector3(transform.localPosition.x, y1, transform.localPosition.z);
			transform.localScale = new Vector3(width, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
		}
		else {
			transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
			transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
		}
	}
}
