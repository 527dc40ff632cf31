/*
 * Start moves the pause button to x 0, y 500 and stores its scale. A click then starts the Pause
 * coroutine. The coroutine plays the button's sound, marks gameMain as paused, saves the current
 * gameScene in resumeScene so it can be returned to, switches gameScene to 0, and stops time after
 * a short wait.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class pauseButton : MonoBehaviour
{
	public float speed;
	public float x1;
	public float x2;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public GameObject mainCamera;
	public virtual void Start ()
	{
		x1 = 0;
		x2 = 0;
		y1 = 320;
		y2 = 500;
		speed = 800;
		width = transform.localScale.x;
		height = transform.localScale.y;
		transform.localPosition = new Vector3(x2, transform.localPosition.y, transform.localPosition.z);
		transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
	}
	public virtual void OnClickButton ()
	{
		StartCoroutine_Auto(Pause());
	}
	public virtual IEnumerator Pause ()
	{
		AudioSource audioSource = GetComponent<AudioSource>();
		audioSource.Play();
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		gameMain.pause = true;
		// The scene must be saved before it is overwritten with 0 on the next line.
		gameMain.resumeScene = gameMain.gameScene;
		gameMain.gameScene = 0;
		// WaitForSeconds counts scaled time, so the wait has to come before timeScale is set to 0.
		// A wait of this kind placed afterwards would never finish while paused.
		yield return new WaitForSeconds(0.02f);
		Time.timeScale = 0;
	}
	public virtual void Main ()
	{
	}
}
