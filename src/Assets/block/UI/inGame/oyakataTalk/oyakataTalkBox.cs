/*
 * Shows a speech box for scenes 18 and 23 of gameMain: it pops open with the line for
 * effectManager.talkID, pulses while idle, and hides when the scene changes. Every frame, Update
 * reads gameMain.gameScene. Outside those two scenes it parks the box off-screen at zero scale.
 * Inside them it starts Close when effectManager.sceneSubTemp differs from sceneSub, and otherwise
 * starts a Swing pulse if nothing is running. The coroutines coordinate through three flags:
 * swingStopFlag stops new pulses, and openFlag or closeFlag make a running Swing skip its scale
 * steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class oyakataTalkBox : MonoBehaviour
{
	/// <summary>
	/// Full-size scale, read in Start before Initialize zeroes it; every step in Swing and Open is
	/// a fraction of width and height.
	/// </summary>
	public float width;

	public float height;

	/// <summary>
	/// Local y used in scene 18 and at start; y2 is used in scene 23, and y3 is the off-screen
	/// height used while hidden.
	/// </summary>
	public float y1;

	public float y2;

	public float y3;

	/// <summary>
	/// While true, Update starts no Swing; it is cleared at the end of Swing or Open and whenever
	/// the game is outside scenes 18 and 23.
	/// </summary>
	public bool swingStopFlag;

	public bool openFlag;

	public bool closeFlag;

	public GameObject mainCamera;

	public GameObject effManager;

	public virtual void Start()
	{
		y1 = -20;
		y2 = 210;
		y3 = -1000.0f;
		Vector3 localPosition = transform.localPosition;
		localPosition.y = y1;
		transform.localPosition = localPosition;
		// Start must read the scale before Initialize, or width and height would be 0 and the box
		// would never become visible.
		width = transform.localScale.x;
		height = transform.localScale.y;
		Initialize();
	}

	public virtual void Initialize()
	{
		effectManager effectManager = (effectManager)effManager.GetComponent(typeof(effectManager));
		Vector3 vector = transform.localScale;
		vector.x = 0;
		transform.localScale = vector;
		Vector3 vector2 = transform.localScale;
		vector2.y = 0;
		transform.localScale = vector2;
		// Keeps Update from pulsing the zero-scale box until Open runs or the game leaves the talk
		// scenes.
		swingStopFlag = true;
		openFlag = false;
		closeFlag = false;
	}

	public virtual void Update()
	{
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		effectManager effectManager = (effectManager)effManager.GetComponent(typeof(effectManager));
		if (gameMain.gameScene == 18 || gameMain.gameScene == 23)
		{
			// A sceneSub change closes the box, and Close is started again on every frame while
			// the two values differ.
			if (effectManager.sceneSubTemp != effectManager.sceneSub)
			{
				StartCoroutine(Close());
			}
			else
			{
				// A Swing lasts about 0.25 s and clears swingStopFlag at its end, so idle pulses
				// follow one another back to back.
				if (!swingStopFlag && !openFlag)
				{
					if (!closeFlag)
					{
						StartCoroutine(Swing());
					}
				}
			}
		}
		else
		{
			// Outside the talk scenes the box stays parked and unscaled, and pulsing is re-enabled
			// for the next entry.
			Vector3 localPosition = transform.localPosition;
			localPosition.y = y3;
			transform.localPosition = localPosition;
			Vector3 vector = transform.localScale;
			vector.x = 0;
			transform.localScale = vector;
			Vector3 vector2 = transform.localScale;
			vector2.y = 0;
			transform.localScale = vector2;
			swingStopFlag = false;
		}
	}

	/// <summary>
	/// Scales to 1.01, 1.02, 1.01 and then 1.0 of full size at 0.05 s steps; for width 2, x goes
	/// 2.02, 2.04, 2.02, 2. Each step is rechecked, so an Open or Close started mid-pulse keeps
	/// control of the scale.
	/// </summary>
	public virtual IEnumerator Swing()
	{
		swingStopFlag = true;
		yield return new WaitForSeconds(0.05f);
		if (!openFlag)
		{
			if (!closeFlag)
			{
				Vector3 vector = transform.localScale;
				vector.x = width * 1.01f;
				transform.localScale = vector;
				Vector3 vector2 = transform.localScale;
				vector2.y = height * 1.01f;
				transform.localScale = vector2;
			}
		}
		yield return new WaitForSeconds(0.05f);
		if (!openFlag)
		{
			if (!closeFlag)
			{
				Vector3 vector3 = transform.localScale;
				vector3.x = width * 1.02f;
				transform.localScale = vector3;
				Vector3 vector4 = transform.localScale;
				vector4.y = height * 1.02f;
				transform.localScale = vector4;
			}
		}
		yield return new WaitForSeconds(0.05f);
		if (!openFlag)
		{
			if (!closeFlag)
			{
				Vector3 vector5 = transform.localScale;
				vector5.x = width * 1.01f;
				transform.localScale = vector5;
				Vector3 vector6 = transform.localScale;
				vector6.y = height * 1.01f;
				transform.localScale = vector6;
			}
		}
		yield return new WaitForSeconds(0.05f);
		if (!openFlag)
		{
			if (!closeFlag)
			{
				Vector3 vector7 = transform.localScale;
				vector7.x = width * 1f;
				transform.localScale = vector7;
				Vector3 vector8 = transform.localScale;
				vector8.y = height * 1f;
				transform.localScale = vector8;
			}
		}
		yield return new WaitForSeconds(0.05f);
		// If an Open or Close is under way, swingStopFlag stays set and the pulse is not
		// re-enabled here.
		if (!openFlag)
		{
			if (!closeFlag)
			{
				swingStopFlag = false;
			}
		}
	}

	public virtual IEnumerator Open()
	{
		swingStopFlag = true;
		openFlag = true;
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		effectManager effectManager = (effectManager)effManager.GetComponent(typeof(effectManager));
		oyakataTalkText oyakataTalkText = (oyakataTalkText)GameObject.Find("OyakataTalkText").GetComponent(typeof(oyakataTalkText));
		if (gameMain.gameScene == 18)
		{
			Vector3 vector = transform.localPosition;
			vector.y = y1;
			transform.localPosition = vector;
			// In scene 18, a sceneSub of 31 or higher places the box at x 200; for example, 30
			// gives x -140.
			if (effectManager.sceneSub >= 31)
			{
				Vector3 vector2 = transform.localPosition;
				vector2.x = 200;
				transform.localPosition = vector2;
			}
			else
			{
				Vector3 vector3 = transform.localPosition;
				vector3.x = -140;
				transform.localPosition = vector3;
			}
		}
		else
		{
			if (gameMain.gameScene == 23)
			{
				Vector3 vector4 = transform.localPosition;
				vector4.x = -140;
				transform.localPosition = vector4;
				Vector3 vector5 = transform.localPosition;
				vector5.y = y2;
				transform.localPosition = vector5;
			}
		}
		// The text is set before the 0.5 s wait, then the box grows through 0.2, 0.4, 0.6, 0.8 and
		// 1.0 of full size, 0.02 s apart.
		oyakataTalkText.talkID = effectManager.talkID;
		oyakataTalkText.Talk();
		yield return new WaitForSeconds(0.5f);
		Vector3 vector6 = transform.localScale;
		vector6.x = width * 0.2f;
		transform.localScale = vector6;
		Vector3 vector7 = transform.localScale;
		vector7.y = height * 0.2f;
		transform.localScale = vector7;
		yield return new WaitForSeconds(0.02f);
		Vector3 vector8 = transform.localScale;
		vector8.x = width * 0.4f;
		transform.localScale = vector8;
		Vector3 vector9 = transform.localScale;
		vector9.y = height * 0.4f;
		transform.localScale = vector9;
		yield return new WaitForSeconds(0.02f);
		Vector3 vector10 = transform.localScale;
		vector10.x = width * 0.6f;
		transform.localScale = vector10;
		Vector3 vector11 = transform.localScale;
		vector11.y = height * 0.6f;
		transform.localScale = vector11;
		yield return new WaitForSeconds(0.02f);
		Vector3 vector12 = transform.localScale;
		vector12.x = width * 0.8f;
		transform.localScale = vector12;
		Vector3 vector13 = transform.localScale;
		vector13.y = height * 0.8f;
		transform.localScale = vector13;
		yield return new WaitForSeconds(0.02f);
		Vector3 vector14 = transform.localScale;
		vector14.x = width * 1f;
		transform.localScale = vector14;
		Vector3 vector15 = transform.localScale;
		vector15.y = height * 1f;
		transform.localScale = vector15;
		// Clearing all three flags lets Update resume idle pulses.
		openFlag = false;
		closeFlag = false;
		swingStopFlag = false;
	}

	/// <summary>
	/// After 0.05 s the box shrinks to zero and moves to y3. closeFlag stays true, so pulses stay
	/// suppressed until Open clears it.
	/// </summary>
	public virtual IEnumerator Close()
	{
		swingStopFlag = true;
		closeFlag = true;
		yield return new WaitForSeconds(0.05f);
		Vector3 vector = transform.localScale;
		vector.x = 0;
		transform.localScale = vector;
		Vector3 vector2 = transform.localScale;
		vector2.y = 0;
		transform.localScale = vector2;
		Vector3 vector3 = transform.localPosition;
		vector3.y = y3;
		transform.localPosition = vector3;
	}
}
