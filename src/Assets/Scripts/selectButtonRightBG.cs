/*
 * On click, plays its sound and advances selfID on fasBG's fashionBG by one, then starts that
 * component's CharaUpdate coroutine.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectButtonRightBG : MonoBehaviour
{
	public GameObject mainCamera;

	public GameObject fasBG;

	public void Start()
	{
	}

	public void OnClickButton()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		fashionBG fasBGControl = (fashionBG)fasBG.GetComponent(typeof(fashionBG));
		charaData charaDataControl = (charaData)mainCamera.GetComponent(typeof(charaData));
		// The upper bound is the last index of fashionAvailableBG in charaData on mainCamera; with
		// 5 entries, selfID stops at 4.
		if (fasBGControl.selfID < charaDataControl.fashionAvailableBG.Length - 1)
		{
			fasBGControl.selfID = fasBGControl.selfID + 1;
			StartCoroutine(fasBGControl.CharaUpdate());
		}
	}

	public void Main()
	{
	}
}
