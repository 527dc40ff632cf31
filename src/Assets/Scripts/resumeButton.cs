/*
 * Shows a resume button while the gameMain component on mainCamera reports a pause, and hides it
 * otherwise. Clicking it clears the pause, switches gameScene back to gameMain's resumeScene and
 * sets game time back to normal speed. Start places the button and records its vertical scale,
 * which Update reapplies whenever the game is paused.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class resumeButton : MonoBehaviour
{
	public float x1 = 0f;

	public float y1 = 0f;

	public float width = 0f;

	public float height = 0f;

	public GameObject mainCamera;

	public void Start()
	{
		x1 = 0;
		y1 = -140;
		// height keeps the designed vertical scale so Update can restore it after the hidden state
		// has zeroed it.
		height = base.transform.localScale.y;
		Vector3 v3Temp1 = base.transform.localPosition;
		v3Temp1.x = x1;
		base.transform.localPosition = v3Temp1;
		v3Temp1.y = y1;
		base.transform.localPosition = v3Temp1;
	}

	public void Update()
	{
		gameMain mainCameraScript = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (mainCameraScript.pause)
		{
			Vector3 v3Temp1 = base.transform.localScale;
			v3Temp1.y = height;
			base.transform.localScale = v3Temp1;
			Vector3 v3Temp2 = base.transform.localPosition;
			v3Temp2.y = y1;
			base.transform.localPosition = v3Temp2;
		}
		else
		{
			Vector3 v3Temp3 = base.transform.localScale;
			// Zero vertical scale plus a move to y 500, far above the shown y1 of -140, takes the
			// button out of view until the next pause.
			v3Temp3.y = 0;
			base.transform.localScale = v3Temp3;
			Vector3 v3Temp4 = base.transform.localPosition;
			v3Temp4.y = 500;
			base.transform.localPosition = v3Temp4;
		}
	}

	public void OnClickButton()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		gameMain mainCameraScript = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		mainCameraScript.pause = false;
		mainCameraScript.gameScene = mainCameraScript.resumeScene;
		// A timeScale of 1 returns time-based updates to normal speed.
		Time.timeScale = 1;
	}

	public void Main()
	{
	}
}
