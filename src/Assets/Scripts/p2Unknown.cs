/*
 * Shows or hides an object for the second player's character pick. Update is empty, so the work is
 * done by CharaUpdate, which another script has to call. CharaUpdate reads charaID2 from the
 * gameMain component on the "Main Camera" object and reads the charaAvailable table from charaData
 * on the same object. Start must run first so that the stored size and home height exist to
 * restore.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class p2Unknown : MonoBehaviour
{
	public float width;
	public float height;
	public float y1;
	public float y2;
	public int charaID2;
	public virtual void Start ()
	{
		width = transform.localScale.x;
		height = transform.localScale.y;
		y1 = transform.localPosition.y;
		// Height the object is moved to while hidden; its scale is also set to zero, so it is out
		// of sight on both counts.
		y2 = -1000;
	}
	public virtual void Update ()
	{
	}
	public virtual void CharaUpdate ()
	{
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaID2 = gameMain.charaID2;
		charaData charaData = (charaData)GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		int unlockFlag = charaData.charaAvailable[charaID2];
		// Shown only in mode 2, for IDs 51 and up whose charaAvailable entry is 0. For example, ID
		// 51 with entry 0 in mode 2 gets its Start size back, while ID 10, or any ID in mode 1, is
		// hidden.
		if (gameMain.modeSelect == 2 && charaID2 >= 51 && unlockFlag == 0)
		{
			transform.localScale = new Vector3(width, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
			transform.localPosition = new Vector3(transform.localPosition.x, y1, transform.localPosition.z);
		}
		else
		{
			transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
			transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
		}
	}
	public virtual void Main ()
	{
	}
}
