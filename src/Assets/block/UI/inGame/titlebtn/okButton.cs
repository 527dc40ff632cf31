/*
 * Handles the OK button: Start stores its base scale, a click plays its sound, records the chosen
 * mode as seen and starts gameMain.Ready, and Swing squashes and stretches it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class okButton : MonoBehaviour
{
	public float width;

	public float height;

	public bool swingFlag;

	public GameObject mainCamera;

	public virtual void Start()
	{
		width = transform.localScale.x;
		height = transform.localScale.y;
	}

	public virtual void OnClickButton()
	{
		AudioSource audioSource = GetComponent<AudioSource>();
		audioSource.Play();
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		// modeSelect 1 marks the first story as seen and 2 marks the first VS as seen; any other
		// value saves nothing but still starts Ready.
		if (gameMain.modeSelect == 1)
		{
			gameMain.firstStory = 1;
			gameMain.SaveDataSetting();
		}
		else if (gameMain.modeSelect == 2)
		{
			gameMain.firstVS = 1;
			gameMain.SaveDataSetting();
		}
		// StartCoroutine is called on this button, so Ready runs on this component and stops if
		// this object is disabled or destroyed.
		StartCoroutine(gameMain.Ready());
	}

	/// <summary>
	/// Widens x and narrows y by 2 %, then 4 %, then 2 %, then back, 0.2 s apart; for a 1×1 button
	/// that is (1.02, 0.98), (1.04, 0.96), (1.02, 0.98), (1, 1). swingFlag stays true for the full
	/// 0.8 s.
	/// </summary>
	public virtual IEnumerator Swing()
	{
		swingFlag = true;
		Vector3 vector = transform.localScale;
		vector.x = width * 1.02f;
		transform.localScale = vector;
		Vector3 vector2 = transform.localScale;
		vector2.y = height * 0.98f;
		transform.localScale = vector2;
		yield return new WaitForSeconds(0.2f);
		Vector3 vector3 = transform.localScale;
		vector3.x = width * 1.04f;
		transform.localScale = vector3;
		Vector3 vector4 = transform.localScale;
		vector4.y = height * 0.96f;
		transform.localScale = vector4;
		yield return new WaitForSeconds(0.2f);
		Vector3 vector5 = transform.localScale;
		vector5.x = width * 1.02f;
		transform.localScale = vector5;
		Vector3 vector6 = transform.localScale;
		vector6.y = height * 0.98f;
		transform.localScale = vector6;
		yield return new WaitForSeconds(0.2f);
		Vector3 vector7 = transform.localScale;
		vector7.x = width * 1f;
		transform.localScale = vector7;
		Vector3 vector8 = transform.localScale;
		vector8.y = height * 1f;
		transform.localScale = vector8;
		yield return new WaitForSeconds(0.2f);
		swingFlag = false;
	}
}
