/*
 * Handles a button that plays its AudioSource and starts the ChangeScene coroutine when clicked.
 * Start puts the button at x = 0, y = -500 and records its scale. Swing squashes the button in
 * four 0.2 s steps. Width goes to 102%, 104%, 102% and then 100%, while height goes to 98%, 96%,
 * 98% and then 100%. swingFlag stays set for the whole 0.8 s.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public partial class fromBeginningButton : MonoBehaviour
{
	public float speedIn;
	public float speedOut;
	public float x1;
	public float y1;
	public float y2;
	public float y3;
	public float width;
	public float height;
	public bool swingFlag;
	public bool buttonFlag;
	public GameObject mainCamera;

	public virtual void Start()
	{
		x1 = 0;
		y1 = -40;
		y2 = -500;
		y3 = -200;
		speedIn = 1200;
		speedOut = 1600;
		// Swing multiplies these base values, so they must be recorded before any Swing runs.
		// Otherwise the scale would drift.
		width = transform.localScale.x;
		height = transform.localScale.y;
		Vector3 localPosition = transform.localPosition;
		localPosition.x = x1;
		transform.localPosition = localPosition;
		Vector3 localPosition2 = transform.localPosition;
		localPosition2.y = y2;
		transform.localPosition = localPosition2;
	}

	public virtual void OnClickButton()
	{
		// The sound starts before the coroutine does, so it begins on the frame of the click.
		AudioSource audioSource = GetComponent<AudioSource>();
		audioSource.Play();
		StartCoroutine_Auto(ChangeScene());
	}

	public virtual IEnumerator Swing()
	{
		swingFlag = true;
		Vector3 localScale = transform.localScale;
		localScale.x = width * 1.02f;
		transform.localScale = localScale;
		Vector3 localScale2 = transform.localScale;
		localScale2.y = height * 0.98f;
		transform.localScale = localScale2;
		yield return new WaitForSeconds(0.2f);
		Vector3 localScale3 = transform.localScale;
		localScale3.x = width * 1.04f;
		transform.localScale = localScale3;
		Vector3 localScale4 = transform.localScale;
		localScale4.y = height * 0.96f;
		transform.localScale = localScale4;
		yield return new WaitForSeconds(0.2f);
		Vector3 localScale5 = transform.localScale;
		localScale5.x = width * 1.02f;
		transform.localScale = localScale5;
		Vector3 localScale6 = transform.localScale;
		localScale6.y = height * 0.98f;
		transform.localScale = localScale6;
		yield return new WaitForSeconds(0.2f);
		Vector3 localScale7 = transform.localScale;
		localScale7.x = width * 1f;
		transform.localScale = localScale7;
		Vector3 localScale8 = transform.localScale;
		localScale8.y = height * 1f;
		transform.localScale = localScale8;
		yield return new WaitForSeconds(0.2f);
		// This clears only after the final 0.2 s wait that follows the return to base scale, so a
		// check of swingFlag sees the whole 0.8 s as one swing.
		swingFlag = false;
	}

	public virtual void Main()
	{
	}
}
