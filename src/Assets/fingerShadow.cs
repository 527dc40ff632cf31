/*
 * Shows a shadow only while gameMain is in scene 18, 22 or 23 and the touch button's waitFlag is
 * set. While shown, it sits at its original x and scale. In every other case it is collapsed to
 * zero scale and moved to x = 10. Start records the original x and scale and then hides the shadow
 * at once, so it stays hidden until an Update shows it.
 */
using System;
using UnityEngine;

[Serializable]
public class fingerShadow : MonoBehaviour
{
	public float width;
	public float height;
	public float x1;
	public float x2;
	public GameObject mainCamera;
	public GameObject touchButton;

	public virtual void Start()
	{
		// The original x and size must be read before the hiding steps below overwrite them,
		// because Update restores these exact values.
		x1 = transform.localPosition.x;
		x2 = 10;
		width = transform.localScale.x;
		height = transform.localScale.y;
		Vector3 localPosition = transform.localPosition;
		localPosition.x = x2;
		transform.localPosition = localPosition;
		Vector3 localScale = transform.localScale;
		localScale.x = 0;
		transform.localScale = localScale;
		Vector3 localScale2 = transform.localScale;
		localScale2.y = 0;
		transform.localScale = localScale2;
	}

	public virtual void Update()
	{
		gameMain gameMain = (gameMain) mainCamera.GetComponent(typeof(gameMain));
		touchButton touchButton = (touchButton) this.touchButton.GetComponent(typeof(touchButton));
		if (gameMain.gameScene == 18 || gameMain.gameScene == 22 || gameMain.gameScene == 23)
		{
			// This is checked every frame, so the shadow appears and disappears in step with
			// waitFlag without any timer.
			if (touchButton.waitFlag)
			{
				Vector3 localPosition = transform.localPosition;
				localPosition.x = x1;
				transform.localPosition = localPosition;
				Vector3 localScale = transform.localScale;
				localScale.x = width;
				transform.localScale = localScale;
				Vector3 localScale2 = transform.localScale;
				localScale2.y = height;
				transform.localScale = localScale2;
			}
			else
			{
				Vector3 localPosition2 = transform.localPosition;
				localPosition2.x = x2;
				transform.localPosition = localPosition2;
				Vector3 localScale3 = transform.localScale;
				localScale3.x = 0;
				transform.localScale = localScale3;
				Vector3 localScale4 = transform.localScale;
				localScale4.y = 0;
				transform.localScale = localScale4;
			}
		}
		else
		{
			Vector3 localPosition3 = transform.localPosition;
			localPosition3.x = x2;
			transform.localPosition = localPosition3;
			Vector3 localScale5 = transform.localScale;
			localScale5.x = 0;
			transform.localScale = localScale5;
			Vector3 localScale6 = transform.localScale;
			localScale6.y = 0;
			transform.localScale = localScale6;
		}
	}

	public virtual void Main()
	{
	}
}
