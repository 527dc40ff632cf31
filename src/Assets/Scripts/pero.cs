/*
 * Keeps a character sprite on its shadow every frame while gameScene is 9 and the shadowPero's
 * charaAvailable is 1. Otherwise it squashes the sprite to zero scale and moves it to y 800.
 * CharaUpdate loads the size and offset for the charaID set in the inspector from charaData on
 * mainCamera. The visible branch of Update only moves the sprite, so after it has been hidden,
 * CharaUpdate has to run again to give it a size.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class pero : MonoBehaviour
{
	public int charaID;
	public float charaTotalScale;
	public float charaTotalOffset;
	public Quaternion angle;
	public bool actionFlag;
	public GameObject mainCamera;
	public GameObject effManager;
	public GameObject shadowP1;
	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		shadowPero shadowPero = (shadowPero)shadowP1.GetComponent(typeof(shadowPero));
		effectManager effMana = (effectManager)effManager.GetComponent(typeof(effectManager));
		if (gameMain.gameScene == 9 && shadowPero.charaAvailable == 1)
		{
			transform.localPosition = new Vector3(shadowPero.transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
			// Depth comes from the shadow's height. A shadow at y 50 gives z 50 / 10 - 1 = 4.
			transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, shadowPero.transform.localPosition.y / 10 - 1);
			// Places the sprite charaTotalOffset above its shadow. A shadow at y 50 with offset 20
			// puts the sprite at y 70.
			transform.localPosition = new Vector3(transform.localPosition.x, shadowPero.transform.localPosition.y + charaTotalOffset, transform.localPosition.z);
		}
		else
		{
			transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
			transform.localPosition = new Vector3(transform.localPosition.x, 800, transform.localPosition.z);
		}
	}
	public virtual void CharaUpdate ()
	{
		actionFlag = false;
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));
		// charaID indexes the tables directly, so it must be a valid index into both.
		charaTotalScale = charaData.charaTotalScale[charaID];
		charaTotalOffset = charaData.charaTotalOffset[charaID];
		transform.localScale = new Vector3(charaTotalScale, transform.localScale.y, transform.localScale.z);
		transform.localScale = new Vector3(transform.localScale.x, charaTotalScale, transform.localScale.z);
		// Writes zero into only the z component of the rotation quaternion.
		transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 0, transform.localRotation.w);
	}
	public virtual void Main ()
	{
	}
}
