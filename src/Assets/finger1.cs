/*
 * Shows the object at its original scale only while gameMain's scene is 19 or 20, and collapses it
 * to zero scale in every other scene. Move, when run as a coroutine, snaps the object to y = -0.4
 * and waits 0.6 s. It then steps the object up by 0.05 four times, 0.025 s apart, so it ends at
 * about y = -0.2.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class finger1 : MonoBehaviour
{
	public float y1;
	public float width;
	public float height;
	public GameObject mainCamera;

	public virtual void Start()
	{
		y1 = -0.4f;
		// The original scale is captured here because Update overwrites the scale every frame.
		// Start runs before the first Update, so these hold the values set in the scene.
		width = transform.localScale.x;
		height = transform.localScale.y;
	}

	public virtual void Update()
	{
		gameMain gameMain = (gameMain) mainCamera.GetComponent(typeof(gameMain));
		if (gameMain.gameScene == 19 || gameMain.gameScene == 20)
		{
			Vector3 localScale = transform.localScale;
			localScale.x = width;
			transform.localScale = localScale;
			Vector3 localScale2 = transform.localScale;
			localScale2.y = height;
			transform.localScale = localScale2;
		}
		else
		{
			Vector3 localScale3 = transform.localScale;
			localScale3.x = 0;
			transform.localScale = localScale3;
			Vector3 localScale4 = transform.localScale;
			localScale4.y = 0;
			transform.localScale = localScale4;
		}
	}

	public virtual IEnumerator Move()
	{
		Vector3 localPosition = transform.localPosition;
		localPosition.y = y1;
		transform.localPosition = localPosition;
		yield return new WaitForSeconds(0.6f);
		Vector3 localPosition2 = transform.localPosition;
		localPosition2.y += 0.05f;
		transform.localPosition = localPosition2;
		yield return new WaitForSeconds(0.025f);
		Vector3 localPosition3 = transform.localPosition;
		localPosition3.y += 0.05f;
		transform.localPosition = localPosition3;
		yield return new WaitForSeconds(0.025f);
		Vector3 localPosition4 = transform.localPosition;
		localPosition4.y += 0.05f;
		transform.localPosition = localPosition4;
		yield return new WaitForSeconds(0.025f);
		Vector3 localPosition5 = transform.localPosition;
		localPosition5.y += 0.05f;
		transform.localPosition = localPosition5;
		yield return new WaitForSeconds(0.025f);
		// This extra wait means a caller that yields on Move resumes about 1 s after it started:
		// 0.6 + 4 × 0.025 + 0.3.
		yield return new WaitForSeconds(0.3f);
	}

	public virtual void Main()
	{
	}
}
