/*
 * Slides a text object into view and pulses its scale while gameMain.gameScene equals 22, and
 * hides it in any other scene. Start records the authored scale as width and height and places the
 * object at x2, y2. Update then moves it up at speedIn units per second until it reaches y1,
 * starting Swing again whenever the previous pulse has ended. Outside scene 22 it is shrunk to
 * zero scale, moved to y = -400, and its coroutines are stopped.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kingAppearText : MonoBehaviour {
	public float speedIn;
	public float speedOut;
	public float x1;
	public float x2;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool swingFlag;
	public GameObject mainCamera;

	public virtual void Start () {
		x1 = 0;
		x2 = 0;
		y1 = 240;
		y2 = 500;
		speedIn = 300;
		speedOut = 1600;
		// Captured before anything changes the scale, so Swing always scales relative to the
		// authored size even after Update zeroes it.
		width = transform.localScale.x;
		height = transform.localScale.y;
		Vector3 pos = transform.localPosition;
		pos.x = x2;
		transform.localPosition = pos;
		pos = transform.localPosition;
		pos.y = y2;
		transform.localPosition = pos;
	}

	public virtual void Update () {
		gameMain main = mainCamera.GetComponent<gameMain>();
		if (main.gameScene == 22) {
			// swingFlag stays true for the whole 0.8 s pulse, so only one Swing runs at a time.
			// Swing is also what restores the visible scale after it has been zeroed below.
			if (!swingFlag) StartCoroutine(Swing());
			Vector3 pos = transform.localPosition;
			// Starting from y2 = 500, which is already above y1 = 240, the first frame snaps
			// straight to y1. The upward slide only applies after a hide has left it at -400,
			// taking about (240 + 400) / 300 ≈ 2.1 s.
			if (pos.y >= y1) {
				pos.y = y1;
			} else {
				pos.y = pos.y + Time.deltaTime * speedIn;
			}
			transform.localPosition = pos;
		} else {
			Vector3 scale = transform.localScale;
			scale.x = 0;
			scale.y = 0;
			transform.localScale = scale;
			Vector3 pos = transform.localPosition;
			pos.y = -400;
			transform.localPosition = pos;
			// Stopping a pulse midway would leave swingFlag true, so it is cleared here to let
			// Swing start again next time.
			StopAllCoroutines();
			swingFlag = false;
		}
	}

	public virtual IEnumerator Swing () {
		swingFlag = true;
		Vector3 scale = transform.localScale;
		scale.x = width * 1.02f;
		scale.y = height * 0.98f;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.2f);
		scale = transform.localScale;
		scale.x = width * 1.04f;
		scale.y = height * 0.96f;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.2f);
		scale = transform.localScale;
		scale.x = width * 1.02f;
		scale.y = height * 0.98f;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.2f);
		scale = transform.localScale;
		scale.x = width * 1f;
		scale.y = height * 1f;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.2f);
		swingFlag = false;
	}
}
