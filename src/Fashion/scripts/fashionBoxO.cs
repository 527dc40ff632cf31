/*
 * Slides a UI box between a resting x of -330 and a parked x of -800 in local space, steered each
 * frame by gameMain.gameScene on the assigned mainCamera. Start saves the scale and parks the box;
 * Update moves it right at 1000 units/s while the scene is 8 or 17, and left at 1600 units/s
 * otherwise. In scene 8 the Swing pulse is restarted whenever swingFlag is clear; arriving at the
 * parked end stops it and shrinks the box to zero scale.
 */
using UnityEngine;
using System.Collections;

public class fashionBoxO : MonoBehaviour {
	public float speedIn;
	public float speedOut;
	public float x1;
	public float x2;
	public float width;
	public float height;
	public bool swingFlag;
	public bool countDownFlag;
	public GameObject mainCamera;

	// Use this for initialization
	public void Start () {
		x1 =-330;
		x2 = -800;

		speedIn = 1000;
		speedOut = 1600;

		// Taken before Swing or the out branch rewrites localScale; Swing scales from these saved
		// values, so each pulse ends back at this size.
		width = transform.localScale.x;
		height = transform.localScale.y;

		Vector3 startPos = transform.localPosition;
		startPos.x = x2;
		transform.localPosition = startPos;
	
	}
	
	// Update is called once per frame
	public void Update () {
		gameMain gameMainE = (gameMain)mainCamera.GetComponent (typeof(gameMain));

		if (gameMainE.gameScene == 8 || gameMainE.gameScene == 17) {//in

			if (gameMainE.gameScene == 8 && !swingFlag) StartCoroutine (Swing ());
			
			// A moving frame can pass x1: at -340 with deltaTime 0.02 the step gives -320, and
			// this branch snaps it to -330 on the next frame.
			if (transform.localPosition.x >= x1) {
				float targetX = x1;

				Vector3 pos = transform.localPosition;
				pos.x = targetX;
				transform.localPosition = pos;
			} else if (transform.localPosition.x < x1) {
				float targetX = transform.localPosition.x + Time.deltaTime * speedIn;
				
				Vector3 pos = transform.localPosition;
				pos.x = targetX;
				transform.localPosition = pos;
			}
		} else {//Out
			if (transform.localPosition.x <= x2) {
				Vector3 tmp = transform.localScale;
				tmp.x = 0;
				transform.localScale = tmp;

				Vector3 tmp2 = transform.localScale;
				tmp2.y = 0;
				transform.localScale = tmp2;
				
				float targetX = x2;
				
				Vector3 pos = transform.localPosition;
				pos.x = targetX;
				transform.localPosition = pos;

				// Resetting swingFlag matters here: a Swing halted mid-way never reaches its own
				// reset, and a flag left true would keep scene 8 from starting it again.
				StopAllCoroutines();
				swingFlag = false;

			} else if (transform.localPosition.x > x2) {
				float targetX = transform.localPosition.x - Time.deltaTime * speedOut;
				
				Vector3 pos = transform.localPosition;
				pos.x = targetX;
				transform.localPosition = pos;
			}
		}

	}

	public IEnumerator Swing() {
		swingFlag = true;

		Vector3 scale = transform.localScale;
		scale.x = width * 1.01f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = height * 0.99f;
		transform.localScale = scale;
		yield return new WaitForSeconds (0.2f);

		scale = transform.localScale;
		scale.x = width * 1.02f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = height * 0.98f;
		transform.localScale = scale;
		yield return new WaitForSeconds (0.2f);

		scale = transform.localScale;
		scale.x = width * 1.01f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = height * 0.99f;
		transform.localScale = scale;
		yield return new WaitForSeconds (0.2f);

		scale = transform.localScale;
		scale.x = width * 1.00f;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = height * 1f;
		transform.localScale = scale;
		yield return new WaitForSeconds (0.2f);

		swingFlag = false;
	}
}
