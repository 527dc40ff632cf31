/*
 * Shows the name of the background selected on the FashionBG object: CharaUpdate copies that
 * object's index, reloads charaData's fashion data and writes the matching fashionNameBG entry
 * into this object's Text.
 */
using System;
using UnityEngine;

[Serializable]
public class fashionNameBG : MonoBehaviour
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
		fashionBG fashionBG = (fashionBG) GameObject.Find("FashionBG").GetComponent(typeof(fashionBG));
		selfID = fashionBG.selfID;
		charaData charaData = (charaData) GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaData.ReadFashionData();
		// selfID must be a valid index into fashionNameBG for this lookup to succeed.
		selfName = charaData.fashionNameBG[selfID];
		UnityEngine.UI.Text target = GetComponent("Text") as UnityEngine.UI.Text;
		target.text = selfName;
	}

	public virtual void Main()
	{
	}
}
