/*
 * Shows a page counter for the background selection in this object's Text. The page is FashionBG's
 * zero-based selfID plus one, and the total is the length of charaData's fashionNameBG.
 */
using System;
using UnityEngine;

[Serializable]
public class fashionPageBG : MonoBehaviour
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
		fashionBG fashionBG = (fashionBG) GameObject.Find("FashionBG").GetComponent(typeof(fashionBG));
		// The +1 turns the zero-based index into a page number, so with 5 names index 0 shows 1/5
		// and index 4 shows 5/5.
		selfPage = fashionBG.selfID + 1;
		charaData charaData = (charaData) GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaData.ReadFashionData();
		maxPage = charaData.fashionNameBG.Length;
		UnityEngine.UI.Text target = GetComponent("Text") as UnityEngine.UI.Text;
		target.text = selfPage + "/" + maxPage;
	}

	public virtual void Main()
	{
	}
}
