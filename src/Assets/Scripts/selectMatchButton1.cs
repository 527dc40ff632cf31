/*
 * A match button that, on click, plays its sound, sets matchSelect to 1 on gameMain of the object
 * named Main Camera and then starts that component's BeforeMatch. Start sets x to 0, parks the
 * button at y -500 and records its scale. Swing pulses the scale wider and flatter over 0.8 s and
 * holds swingFlag true while it runs.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectMatchButton1 : MonoBehaviour
{
	public float speedIn = 0f;

	public float speedOut = 0f;

	public float x1 = 0f;

	public float y1 = 0f;

	public float y2 = 0f;

	public float width = 0f;

	public float height = 0f;

	public bool swingFlag = false;

	public bool buttonFlag = false;

	public void Start()
	{
		// Start applies only x1 and y2 to the position; the recorded width and height are the base
		// that Swing scales from.
		x1 = 0;
		y1 = -200;
		y2 = -500;
		speedIn = 1200;
		speedOut = 1600;
		// Swing multiplies these stored values rather than the current scale, so repeated swings
		// do not compound.
		width = base.transform.localScale.x;
		height = base.transform.localScale.y;
		Vector3 v3Temp1 = base.transform.localPosition;
		v3Temp1.x = x1;
		base.transform.localPosition = v3Temp1;
		Vector3 v3Temp2 = base.transform.localPosition;
		v3Temp2.y = y2;
		base.transform.localPosition = v3Temp2;
	}

	public void OnClickButton()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		StartCoroutine(ChangeScene());
	}

	public IEnumerator Swing()
	{
		swingFlag = true;
		Vector3 v3Temp1 = transform.localScale;
		// The steps go 1.02/0.98, then 1.04/0.96, then 1.02/0.98, then back to 1, each held 0.2 s;
		// with a width of 2 the x scale runs 2.04, 2.08, 2.04, 2.
		v3Temp1.x = width * 1.02f;
		transform.localScale = v3Temp1;
		Vector3 v3Temp2 = transform.localScale;
		v3Temp2.y = height * 0.98f;
		transform.localScale = v3Temp2;
		yield return new WaitForSeconds(0.2f);
		Vector3 v3Temp3 = transform.localScale;
		v3Temp3.x = width * 1.04f;
		transform.localScale = v3Temp3;
		Vector3 v3Temp4 = transform.localScale;
		v3Temp4.y = height * 0.96f;
		transform.localScale = v3Temp4;
		yield return new WaitForSeconds(0.2f);
		Vector3 v3Temp5 = transform.localScale;
		v3Temp5.x = width * 1.02f;
		transform.localScale = v3Temp5;
		Vector3 v3Temp6 = transform.localScale;
		v3Temp6.y = height * 0.98f;
		transform.localScale = v3Temp6;
		yield return new WaitForSeconds(0.2f);
		Vector3 v3Temp7 = transform.localScale;
		v3Temp7.x = width * 1;
		transform.localScale = v3Temp7;
		Vector3 v3Temp8 = transform.localScale;
		v3Temp8.y = height * 1;
		transform.localScale = v3Temp8;
		yield return new WaitForSeconds(0.2f);
		// swingFlag is cleared only after the final 0.2 s hold, so it stays true for the full 0.8
		// s.
		swingFlag = false;
	}

	public IEnumerator ChangeScene()
	{
		// The loop body runs once, because flag is cleared at the end of the first pass.
		bool flag = true;
		while (flag)
		{
			// matchSelect is set before the 0.05 s wait, so it is already 1 when BeforeMatch
			// starts.
			gameMain mainCameraScript = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
			mainCameraScript.matchSelect = 1;
			yield return new WaitForSeconds(0.05f);
			// BeforeMatch is started on this button's MonoBehaviour, so it stops if this object is
			// deactivated or destroyed.
			StartCoroutine(mainCameraScript.BeforeMatch());
			flag = false;
		}
	}

	public void Main()
	{
	}
}
