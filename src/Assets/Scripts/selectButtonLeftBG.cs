/*
 * On click, plays its sound and lowers selfID on fasBG's fashionBG by one, never below 0, then
 * starts that component's CharaUpdate coroutine on this object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectButtonLeftBG : MonoBehaviour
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
		if (fasBGControl.selfID > 0)
		{
			fasBGControl.selfID = fasBGControl.selfID - 1;
			StartCoroutine(fasBGControl.CharaUpdate());
		}
	}

	public void Main()
	{
	}
}
