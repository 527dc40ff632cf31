/*
 * Shows the name of the item selected on the FashionHeadU object: CharaUpdate copies that object's
 * index, reloads charaData's fashion data and writes the matching hiyokoFashionNameU entry into
 * this object's Text.
 */
using System;
using UnityEngine;

[Serializable]
public class fashionNameU : MonoBehaviour
{
	public int selfID;
	public string selfName;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void CharaUpdate()
	{
		fashionHeadU fashionHeadU = (fashionHeadU) GameObject.Find("FashionHeadU").GetComponent(typeof(fashionHeadU));
		selfID = fashionHeadU.selfID;
		charaData charaData = (charaData) GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaData.ReadFashionData();
		// selfID must be a valid index into hiyokoFashionNameU for this lookup to succeed.
		selfName = charaData.hiyokoFashionNameU[selfID];
		UnityEngine.UI.Text target = GetComponent("Text") as UnityEngine.UI.Text;
		target.text = selfName;
	}

	public virtual void Main()
	{
	}
}
