/*
 * Shows a page counter for the item selected on FashionBodyU in this object's Text. The page is
 * that object's zero-based selfID plus one, and the total is the length of charaData's
 * hiyokoFashionNameU.
 */
using System;
using UnityEngine;

[Serializable]
public class fashionPageU : MonoBehaviour
{
	public int selfPage;
	public int maxPage;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void CharaUpdate()
	{
		fashionBodyU fashionU = (fashionBodyU) GameObject.Find("FashionBodyU").GetComponent(typeof(fashionBodyU));
		// The +1 turns the zero-based index into a page number, so with 4 names index 3 shows 4/4.
		selfPage = fashionU.selfID + 1;
		charaData charaData = (charaData) GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaData.ReadFashionData();
		maxPage = charaData.hiyokoFashionNameU.Length;
		UnityEngine.UI.Text target = GetComponent("Text") as UnityEngine.UI.Text;
		target.text = selfPage + "/" + maxPage;
	}

	public virtual void Main()
	{
	}
}
