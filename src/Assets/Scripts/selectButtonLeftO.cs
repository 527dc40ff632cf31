/*
 * On click, plays its sound and steps the selfID values of fasHeadO and fasBodyO back by one
 * together. It then starts each component's CharaUpdate coroutine on this object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectButtonLeftO : MonoBehaviour
{
	public GameObject mainCamera;

	public GameObject fasHeadO;

	public GameObject fasBodyO;

	public void Start()
	{
	}

	public void OnClickButton()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		fashionHeadO fasHeadOControl = (fashionHeadO)fasHeadO.GetComponent(typeof(fashionHeadO));
		fashionBodyO fasBodyOControl = (fashionBodyO)fasBodyO.GetComponent(typeof(fashionBodyO));
		// Only the head's selfID is tested against 0; the body's is lowered with it, so the two
		// stay in step only if they start equal.
		if (fasHeadOControl.selfID > 0)
		{
			fasHeadOControl.selfID = fasHeadOControl.selfID - 1;
			StartCoroutine(fasHeadOControl.CharaUpdate());
			fasBodyOControl.selfID = fasBodyOControl.selfID - 1;
			StartCoroutine(fasBodyOControl.CharaUpdate());
		}
	}

	public void Main()
	{
	}
}
