/*
 * Shows a page counter for the item selected on FashionHeadO in this object's Text. The page is
 * that object's zero-based selfID plus one, and the total is the length of charaData's
 * hiyokoFashionNameO.
 */
using System;
using UnityEngine;

[Serializable]
public class fashionPageO : MonoBehaviour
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
		fashionHeadO fashionHeadO = (fashionHeadO) GameObject.Find("FashionHeadO").GetComponent(typeof(fashionHeadO));
		// The +1 turns the zero-based index into a page number, so with 4 names index 3 shows 4/4.
		selfPage = fashionHeadO.selfID + 1;
		charaData charaData = (charaData) GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaData.ReadFashionData();
		maxPage = charaData.hiyokoFashionNameO.Length;
		UnityEngine.UI.Text target = GetComponent("Text") as UnityEngine.UI.Text;
		target.text = selfPage + "/" + maxPage;
	}

	public virtual void Main()
	{
	}
}
