/*
 * Shows the name of the item selected on the FashionBodyO object: CharaUpdate copies that object's
 * index, reloads charaData's fashion data and writes the matching hiyokoFashionNameO entry into
 * this object's Text.
 */
using System;
using UnityEngine;

[Serializable]
public class fashionNameO : MonoBehaviour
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
		fashionBodyO fashionO = (fashionBodyO) GameObject.Find("FashionBodyO").GetComponent(typeof(fashionBodyO));
		selfID = fashionO.selfID;
		charaData charaData = (charaData) GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaData.ReadFashionData();
		// selfID must be a valid index into hiyokoFashionNameO for this lookup to succeed.
		selfName = charaData.hiyokoFashionNameO[selfID];
		UnityEngine.UI.Text target = GetComponent("Text") as UnityEngine.UI.Text;
		target.text = selfName;
	}

	public virtual void Main()
	{
	}
}
