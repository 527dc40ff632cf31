/*
 * Slides a banner up into view and cycles its sprites while gameMain's omakeFlag is set and
 * gameScene is 18, 22 or 23; otherwise it slides the banner down out of view. Start takes the
 * placed height as the shown position y1 and parks the banner 200 units lower at y2. Update moves
 * it toward its target at 800 units per second and clamps at each end, and once the banner is
 * hidden it zeroes the scale. Clicking starts a fade on FadeWhite and then opens an external web
 * address.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class sbgBanner : MonoBehaviour
{
	public float speedIn = 0f;

	public float speedOut = 0f;

	public float y1 = 0f;

	public float y2 = 0f;

	public float width = 0f;

	public float height = 0f;

	/// <summary>
	/// True while Anime runs, so Update starts only one sprite cycle at a time; it is also cleared
	/// when the banner reaches its hidden position.
	/// </summary>
	public bool animeFlag = false;

	public Sprite sprite0 = null;

	public Sprite sprite1 = null;

	public Sprite sprite2 = null;

	public Sprite sprite3 = null;

	public Sprite sprite4 = null;

	public GameObject mainCamera;

	public void Start()
	{
		y1 = base.transform.localPosition.y;
		// Example: a banner placed at y 100 gives y1 = 100 and y2 = -100.
		y2 = y1 - 200;
		speedIn = 800;
		speedOut = 800;
		width = base.transform.localScale.x;
		height = base.transform.localScale.y;
		Vector3 v3Temp1 = base.transform.localPosition;
		v3Temp1.y = y2;
		base.transform.localPosition = v3Temp1;
	}

	public void Update()
	{
		gameMain mainCameraScript = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (mainCameraScript.omakeFlag)
		{
			if (mainCameraScript.gameScene == 18 || mainCameraScript.gameScene == 22 || mainCameraScript.gameScene == 23)
			{
				// The scale is restored every frame here because the hidden branches set it to
				// zero.
				Vector3 v3Temp1 = base.transform.localScale;
				v3Temp1.x = width;
				base.transform.localScale = v3Temp1;
				Vector3 v3Temp2 = base.transform.localScale;
				v3Temp2.y = height;
				base.transform.localScale = v3Temp2;
				if (!animeFlag)
				{
					// When a cycle ends and clears animeFlag, the next frame starts another one,
					// so the sprites loop while the banner is shown.
					StartCoroutine(Anime());
				}
				// An overshoot from the last step is snapped back to y1: at y 95 with deltaTime
				// 0.016 the step adds 12.8 to reach 107.8, and the next frame snaps it to 100.
				if (base.transform.localPosition.y >= y1)
				{
					Vector3 v3Temp3 = base.transform.localPosition;
					v3Temp3.y = y1;
					base.transform.localPosition = v3Temp3;
				}
				else if (base.transform.localPosition.y < y1)
				{
					Vector3 v3Temp4 = base.transform.localPosition;
					v3Temp4.y = base.transform.localPosition.y + (Time.deltaTime * speedIn);
					base.transform.localPosition = v3Temp4;
				}
			}
			else if (base.transform.localPosition.y <= y2)
			{
				Vector3 v3Temp5 = base.transform.localScale;
				v3Temp5.x = 0;
				base.transform.localScale = v3Temp5;
				Vector3 v3Temp6 = base.transform.localScale;
				v3Temp6.y = 0;
				base.transform.localScale = v3Temp6;
				Vector3 v3Temp7 = base.transform.localPosition;
				v3Temp7.y = y2;
				base.transform.localPosition = v3Temp7;
				// Clearing animeFlag lets the next show start a fresh sprite cycle.
				animeFlag = false;
			}
			else if (base.transform.localPosition.y > y2)
			{
				Vector3 v3Temp8 = base.transform.localPosition;
				v3Temp8.y = base.transform.localPosition.y - (Time.deltaTime * speedOut);
				base.transform.localPosition = v3Temp8;
			}
		}
		else if (base.transform.localPosition.y <= y2)
		{
			Vector3 v3Temp9 = base.transform.localScale;
			v3Temp9.x = 0;
			base.transform.localScale = v3Temp9;
			Vector3 v3Temp10 = base.transform.localScale;
			v3Temp10.y = 0;
			base.transform.localScale = v3Temp10;
			Vector3 v3Temp11 = base.transform.localPosition;
			v3Temp11.y = y2;
			base.transform.localPosition = v3Temp11;
			animeFlag = false;
		}
		else if (base.transform.localPosition.y > y2)
		{
			Vector3 v3Temp12 = base.transform.localPosition;
			v3Temp12.y = base.transform.localPosition.y - (Time.deltaTime * speedOut);
			base.transform.localPosition = v3Temp12;
		}
	}

	public void OnClickButton()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		// FadeWhite is looked up by name at click time; GameObject.Find returns null if no active
		// object has that name.
		fade fadeControl = (fade)GameObject.Find("FadeWhite").GetComponent(typeof(fade));
		StartCoroutine(fadeControl.Fade());
		// Both coroutines start together, and ChangeScene waits only 0.05 s, so it does not wait
		// for Fade to finish.
		StartCoroutine(ChangeScene());
	}

	/// <summary>
	/// One full cycle takes 14 s: 1 + 4 + 2 + 2 + 5.
	/// </summary>
	public IEnumerator Anime()
	{
		animeFlag = true;
		((Image)GetComponent(typeof(Image))).sprite = sprite0;
		yield return new WaitForSeconds(1);
		((Image)GetComponent(typeof(Image))).sprite = sprite1;
		yield return new WaitForSeconds(4);
		((Image)GetComponent(typeof(Image))).sprite = sprite2;
		yield return new WaitForSeconds(2);
		((Image)GetComponent(typeof(Image))).sprite = sprite3;
		yield return new WaitForSeconds(2);
		((Image)GetComponent(typeof(Image))).sprite = sprite4;
		yield return new WaitForSeconds(5);
		animeFlag = false;
	}

	public IEnumerator ChangeScene()
	{
		yield return new WaitForSeconds(0.05f);
		Application.OpenURL("https://play.google.com/store/apps/details?id=sbgaiden.welbevo.com");
	}

	public void Main()
	{
	}
}
