/*
 * Shows a mask overlay while gameMain.pause is set and hides it otherwise. It switches between the
 * scale the mask had in the editor and zero scale. Start records that scale before zeroing it, so
 * the mask begins hidden and Update can bring back its full size later.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class pauseMask : MonoBehaviour
{
	public float width;
	public float height;
	public GameObject mainCamera;
	public virtual void Start ()
	{
		width = transform.localScale.x;
		height = transform.localScale.y;
		transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
	}
	public virtual void Update ()
	{
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		// This check runs every frame, and Update keeps running when Time.timeScale is 0, so the
		// mask follows the flag even while time is stopped.
		if (gameMain.pause)
		{
			transform.localScale = new Vector3(width, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
		}
		else
		{
			transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
		}
	}
	public virtual void Main ()
	{
	}
}
