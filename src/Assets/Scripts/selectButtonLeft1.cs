/*
 * On click, plays the attached sound and lowers gameMain's charaID1 by one, never below 0, then
 * calls CharaUpdate1 so gameMain refreshes that selection.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectButtonLeft1 : MonoBehaviour
{
	public bool whileSkip = false;

	public GameObject mainCamera;

	public void Start()
	{
	}

	public void OnClickButton()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		gameMain mainCameraScript = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (mainCameraScript.charaID1 > 0)
		{
			mainCameraScript.charaID1 = mainCameraScript.charaID1 - 1;
			mainCameraScript.CharaUpdate1();
		}
	}

	public void Main()
	{
	}
}
