/*
 * On click, plays the attached sound and lowers gameMain's charaID2 by one, never below 0, then
 * calls CharaUpdate2 so gameMain shows the new selection.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectButtonRight2 : MonoBehaviour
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
		if (mainCameraScript.charaID2 > 0)
		{
			mainCameraScript.charaID2 = mainCameraScript.charaID2 - 1;
			mainCameraScript.CharaUpdate2();
		}
	}

	public void Main()
	{
	}
}
