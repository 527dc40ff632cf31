/*
 * Draws the partner character at its shadow in mode 1, while matchStatus is 0 and gameScene is 2,
 * 4, 5, 6, 7 or 13. In every other state it squashes the partner to zero scale. Unlike paku and
 * pero, Update reapplies charaTotalScale every visible frame, so the partner reappears by itself
 * once the state allows it. CharaUpdate works out which character the partner is from player 1's
 * charaID1 and loads its scale and offset from charaData. Update relies on those two values.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class partner : MonoBehaviour
{
	public int charaID;
	public float charaTotalScale;
	public float charaTotalOffset;
	public Quaternion angle;
	public bool actionFlag;
	public GameObject mainCamera;
	public GameObject shadowP1;
	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		shadowPartner shadowPartner = (shadowPartner)shadowP1.GetComponent(typeof(shadowPartner));
		// Both branches that fail this test squash the partner to zero scale but leave its
		// position unchanged.
		if (gameMain.modeSelect == 1 && gameMain.matchStatus == 0)
		{
			if (gameMain.gameScene == 2 || gameMain.gameScene == 4 || gameMain.gameScene == 5 || gameMain.gameScene == 6 || gameMain.gameScene == 7 || gameMain.gameScene == 13)
			{
				transform.localScale = new Vector3(charaTotalScale, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, charaTotalScale, transform.localScale.z);
				transform.localPosition = new Vector3(shadowPartner.transform.localPosition.x, transform.localPosition.y, transform.localPosition.z);
				// Depth comes from the shadow's height. A shadow at y -100 gives z -100 / 10 - 1 =
				// -11.
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, shadowPartner.transform.localPosition.y / 10 - 1);
				transform.localPosition = new Vector3(transform.localPosition.x, shadowPartner.transform.localPosition.y + charaTotalOffset, transform.localPosition.z);
			}
			else
			{
				transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
			}
		}
		else
		{
			transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
		}
	}
	public virtual void CharaUpdate ()
	{
		actionFlag = false;
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		charaID = gameMain.charaID1;
		// Swaps IDs 0 and 1, so the partner is the other member of that pair. charaID1 0 becomes
		// 1, 1 becomes 0, and any other ID, such as 5, is kept as it is.
		if (charaID == 1)
		{
			charaID = 0;
		}
		else
		{
			if (charaID == 0)
			{
				charaID = 1;
			}
		}
		charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));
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
