/*
 * On click, plays its sound and advances the head and body selections on fasHeadU and fasBodyU
 * together, then refreshes each one through its CharaUpdate coroutine.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectButtonRightU : MonoBehaviour
{
	public GameObject mainCamera;

	public GameObject fasHeadU;

	public GameObject fasBodyU;

	public void Start()
	{
	}

	public void OnClickButton()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		fashionHeadU fasHeadUControl = (fashionHeadU)fasHeadU.GetComponent(typeof(fashionHeadU));
		fashionBodyU fasBodyUControl = (fashionBodyU)fasBodyU.GetComponent(typeof(fashionBodyU));
		charaData charaDataControl = (charaData)mainCamera.GetComponent(typeof(charaData));
		// Here the body's selfID is compared with the last index of fashionAvailableU, and the
		// head follows it; for example, 4 entries stop the body at 3.
		if (fasBodyUControl.selfID < charaDataControl.fashionAvailableU.Length - 1)
		{
			fasHeadUControl.selfID = fasHeadUControl.selfID + 1;
			StartCoroutine(fasHeadUControl.CharaUpdate());
			fasBodyUControl.selfID = fasBodyUControl.selfID + 1;
			StartCoroutine(fasBodyUControl.CharaUpdate());
		}
	}

	public void Main()
	{
	}
}
