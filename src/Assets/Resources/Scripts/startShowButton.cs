/*
 * Moves a button between its editor-placed position and y 800 according to gameMain.gameScene, and
 * on click plays its AudioSource and starts gameMain.FashionShow. Awake records the placed spot
 * and lifts the button to y 800. Update then lowers it to that spot while gameScene is 8, pulsing
 * it with Swing, and raises it back otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class startShowButton : MonoBehaviour
{
	public float speedIn;
	public float speedOut;
	public float x1;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool swingFlag;
	public GameObject mainCamera;
	public startShowButton()
	{
	}
	public virtual void Awake()
	{
		this.y2 = (float)800;
		this.speedIn = (float)1200;
		this.speedOut = (float)800;
		this.width = this.transform.localScale.x;
		this.height = this.transform.localScale.y;
		// x1 and y1 keep the placed position, so they must be read before the y2 move below.
		// Update uses y1 as the slide-in target.
		this.x1 = this.transform.localPosition.x;
		this.y1 = this.transform.localPosition.y;
		Vector3 position = this.transform.localPosition;
		position.x = this.x1;
		this.transform.localPosition = position;
		position = this.transform.localPosition;
		position.y = this.y2;
		this.transform.localPosition = position;
	}
	public virtual void Update()
	{
		gameMain gameMain = (gameMain)this.mainCamera.GetComponent(typeof(gameMain));
		Vector3 position = this.transform.localPosition;
		if (gameMain.gameScene == 8)
		{
			if (!this.swingFlag)
			{
				// Swing is restarted whenever the previous one has finished, so the button keeps
				// pulsing in 0.8 s cycles for as long as scene 8 lasts.
				this.StartCoroutine(this.Swing());
			}
			// Mathf.Max stops the descent at y1. At 1200 units/s and 60 fps the button drops 20
			// units a frame, so going from 800 to a rest y of 0 takes about 40 frames.
			position.y = Mathf.Max(this.y1, position.y - Time.deltaTime * this.speedIn);
		}
		else
		{
			// Outside scene 8 the button rises at 800 units/s, and Mathf.Min keeps it from passing
			// y2.
			position.y = Mathf.Min(this.y2, position.y + Time.deltaTime * this.speedOut);
		}
		this.transform.localPosition = position;
	}
	public virtual void OnClickButton()
	{
		AudioSource audioSource = this.GetComponent<AudioSource>();
		audioSource.Play();
		gameMain gameMain = (gameMain)this.mainCamera.GetComponent(typeof(gameMain));
		this.StartCoroutine(gameMain.FashionShow());
	}
	public virtual IEnumerator Swing()
	{
		this.swingFlag = true;
		Vector3 scale = this.transform.localScale;
		scale.x = this.width * (float)1.02;
		scale.y = this.height * (float)0.98;
		this.transform.localScale = scale;
		yield return new WaitForSeconds((float)0.2);
		scale = this.transform.localScale;
		scale.x = this.width * (float)1.04;
		scale.y = this.height * (float)0.96;
		this.transform.localScale = scale;
		yield return new WaitForSeconds((float)0.2);
		scale = this.transform.localScale;
		scale.x = this.width * (float)1.02;
		scale.y = this.height * (float)0.98;
		this.transform.localScale = scale;
		yield return new WaitForSeconds((float)0.2);
		scale = this.transform.localScale;
		scale.x = this.width;
		scale.y = this.height;
		this.transform.localScale = scale;
		yield return new WaitForSeconds((float)0.2);
		this.swingFlag = false;
		yield break;
	}
	public virtual void Main()
	{
	}
}
