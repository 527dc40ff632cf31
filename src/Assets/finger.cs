/*
 * Animates a tapping pointer while gameMain is in scene 18, 22 or 23 and the touch button's
 * waitFlag is set. Update starts Swing. Swing raises the object 0.2 above its starting height,
 * lowers it after half a second, starts the tapSpot's own Swing, then waits another half second.
 * swingFlag keeps Update from starting a second Swing while one is running.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class finger : MonoBehaviour
{
	public bool swingFlag;
	public float y1;
	public float y2;
	public GameObject mainCamera;
	public GameObject touchButton;
	public GameObject tapSpot;

	public virtual void Start()
	{
		y1 = transform.localPosition.y;
		y2 = y1 + 0.2f;
	}

	public virtual void Update()
	{
		gameMain gameMain = (gameMain) mainCamera.GetComponent(typeof(gameMain));
		touchButton touchButton = (touchButton) this.touchButton.GetComponent(typeof(touchButton));
		if (gameMain.gameScene == 18 || gameMain.gameScene == 22 || gameMain.gameScene == 23)
		{
			if (touchButton.waitFlag && !swingFlag)
			{
				StartCoroutine_Auto(Swing());
			}
		}
		else
		{
			swingFlag = false;
		}
	}

	public virtual IEnumerator Swing()
	{
		// This is set at once, so the Updates that run while the coroutine waits do not start an
		// overlapping swing.
		swingFlag = true;
		Vector3 raisedPosition = transform.localPosition;
		raisedPosition.y = y2;
		transform.localPosition = raisedPosition;
		yield return new WaitForSeconds(0.5f);
		Vector3 loweredPosition = transform.localPosition;
		loweredPosition.y = y1;
		transform.localPosition = loweredPosition;
		tapSpot tapSpot = (tapSpot) this.tapSpot.GetComponent(typeof(tapSpot));
		StartCoroutine_Auto(tapSpot.Swing());
		yield return new WaitForSeconds(0.5f);
		swingFlag = false;
	}

	public virtual void Main()
	{
	}
}
