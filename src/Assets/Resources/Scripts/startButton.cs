/*
 * Handles a button that plays its AudioSource when clicked and then has the gameMain component on
 * mainCamera either show a first-time instruction screen or begin Ready. Start moves the button to
 * local (0, -500) and records its rest scale, which Swing pulses around in a short
 * squash-and-stretch while swingFlag is true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class startButton : MonoBehaviour
{
	public float speedIn;
	public float speedOut;
	public float x1;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool swingFlag;
	public int charaID1;
	public int charaID2;
	public int charaAvailable1;
	public int charaAvailable2;
	public GameObject mainCamera;
	public startButton()
	{
	}
	public virtual void Start()
	{
		this.x1 = (float)0;
		this.y1 = (float)-200;
		this.y2 = (float)-500;
		this.speedIn = (float)400;
		this.speedOut = (float)800;
		this.width = this.transform.localScale.x;
		this.height = this.transform.localScale.y;
		Vector3 position = this.transform.localPosition;
		position.x = this.x1;
		this.transform.localPosition = position;
		position = this.transform.localPosition;
		position.y = this.y2;
		this.transform.localPosition = position;
	}
	public virtual void OnClickButton()
	{
		AudioSource audioSource = this.GetComponent<AudioSource>();
		audioSource.Play();
		gameMain gameMain = (gameMain)this.mainCamera.GetComponent(typeof(gameMain));
		// An instruction screen is shown only while its first-time value is 0: mode 1 checks
		// firstStory and mode 2 checks firstVS. Every other combination falls through to Ready.
		if (gameMain.modeSelect == 1 && gameMain.firstStory == 0)
		{
			gameMain.Instruction1();
		}
		else
		{
			if (gameMain.modeSelect == 2 && gameMain.firstVS == 0)
			{
				gameMain.Instruction2();
			}
			else
			{
				// Ready runs as a coroutine hosted by this button, so it stops if this button's
				// GameObject is disabled or destroyed.
				this.StartCoroutine(gameMain.Ready());
			}
		}
	}
	public virtual IEnumerator Swing()
	{
		this.swingFlag = true;
		Vector3 scale = this.transform.localScale;
		// Each step multiplies the stored rest size, not the current scale. With width and height
		// of 1, the steps are 1.02 x 0.98, 1.04 x 0.96, 1.02 x 0.98, then exactly 1 x 1, each held
		// for 0.2 s.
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
