/*
 * Slides a help panel up to y1 at speedIn units per second while gameMain's gameScene is 10,
 * looping a squash pulse. Otherwise it slides down to y2 at speedOut and flattens its height to
 * zero once parked there.
 */
using UnityEngine;
using System.Collections;

public class helpControler : MonoBehaviour
{
	public float speedIn;
	public float speedOut;
	public float x1;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool buttonFlag;
	public int currentMenuNum;
	public int nextMenuNum;
	public int maxMenuNum;
	public bool whileMenuChange;
	public bool swingFlag;
	public GameObject mainCamera;

	// Use this for initialization
	void Start ()
	{
		x1 = 0;
		y1 = 0;
		y2 = -800;
		speedIn = 1600;
		speedOut = 2200;
		// The editor scale is the base for Swing, and Swing is also what restores the height that
		// is zeroed when the panel is parked.
		width = transform.localScale.x;
		height = transform.localScale.y;
		Vector3 pos = transform.localPosition;
		pos.x = x1;
		transform.localPosition = pos;
		pos = transform.localPosition;
		pos.y = y2;
		transform.localPosition = pos;
	}
	
	// Update is called once per frame
	void Update ()
	{
		gameMain gameScript = (gameMain)mainCamera.GetComponent (typeof(gameMain));
			
		if (gameScript.gameScene == 10) {
			// Swing clears swingFlag when done, so pulses repeat back to back for as long as scene
			// 10 lasts.
			if(swingFlag==false){
				StartCoroutine (Swing());
			}
			// At 60 fps one frame moves about 26.7 units, so the 800-unit rise takes about 0.5 s;
			// any overshoot is clamped to y1 on the next frame.
			if (transform.localPosition.y >= y1) {
				Vector3 pos = transform.localPosition;
				pos.y = y1;
				transform.localPosition = pos;
			} else if (transform.localPosition.y < y1) {
				Vector3 pos = transform.localPosition;
				pos.y += Time.deltaTime * speedIn;
				transform.localPosition = pos;
			}
		} else if(gameScript.gameScene != 10) {
			// At speedOut 2200 the 800-unit drop takes about 0.36 s.
			if (transform.localPosition.y <= y2) {
				Vector3 scale = transform.localScale;
				scale.y = 0;
				transform.localScale = scale;
				Vector3 pos = transform.localPosition;
				pos.y = y2;
				transform.localPosition = pos;
				swingFlag=false;
			} else if (transform.localPosition.y > y2) {
				Vector3 pos = transform.localPosition;
				pos.y -= Time.deltaTime * speedOut;
				transform.localPosition = pos;
			}
		}
	}

	IEnumerator Swing(){
		swingFlag = true; 
		// Each 0.2 s step widens the panel while flattening it, by 2%, then 4%, then back, so one
		// pulse lasts 0.8 s.
		SetScale (width * 1.02f, height * 0.98f);
		yield return new WaitForSeconds (0.2f);
		SetScale (width * 1.04f, height * 0.96f);
		yield return new WaitForSeconds (0.2f);
		SetScale (width * 1.02f, height * 0.98f);
		yield return new WaitForSeconds (0.2f);
		SetScale (width * 1.0f, height * 1.0f);
		yield return new WaitForSeconds (0.2f);
		swingFlag = false;
	}

	void SetScale (float x, float y)
	{
		Vector3 scale = transform.localScale;
		scale.x = x;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = y;
		transform.localScale = scale;
	}
}
