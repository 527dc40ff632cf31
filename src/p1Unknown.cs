/*
 * Shows or hides this object per selected character: Start records its authored scale and y, and
 * CharaUpdate restores them only when all three conditions below hold, otherwise collapsing it to
 * zero scale at y = -1000. Start must run first, or the shown size would be zero.
 */
using System;
using UnityEngine;

[Serializable]
public class p1Unknown : MonoBehaviour
{
	public float width;

	public float height;

	public float y1;

	public float y2;

	public int charaID1;

	public p1Unknown()
	{
	}

	public virtual void Start()
	{
		width = transform.localScale.x;
		height = transform.localScale.y;
		y1 = transform.localPosition.y;
		y2 = -1000;
	}

	public virtual void Update()
	{
	}

	public virtual void CharaUpdate()
	{
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaID1 = gameMain.charaID1;
		charaData charaData = (charaData)GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		int charaAvailable = charaData.charaAvailable[charaID1];
		Vector3 scale = transform.localScale;
		Vector3 position = transform.localPosition;
		// Requires mode 2, an ID of 51 or more, and an availability entry of 0; anything else
		// hides the object.
		if (gameMain.modeSelect == 2 && charaID1 >= 51 && charaAvailable == 0)
		{
			scale.x = width;
			scale.y = height;
			position.y = y1;
		}
		else
		{
			scale.x = 0;
			scale.y = 0;
			position.y = y2;
		}
		transform.localScale = scale;
		transform.localPosition = position;
	}

	public virtual void Main()
	{
	}
}
