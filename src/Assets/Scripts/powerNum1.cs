/*
 * When CharaUpdate is called, writes player 1's power value into the attached Text. For IDs 0 and
 * 1 the value is gameMain.p1HiyokoPowerTotal. For every other ID it is charaData.charaPower at
 * that ID.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class powerNum1 : MonoBehaviour
{
	public int charaID1;
	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
	}
	public virtual void CharaUpdate ()
	{
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaID1 = gameMain.charaID1;
		charaData charaData = (charaData)GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		Text t = this.GetComponent("Text") as Text;
		// For example, ID 0 shows the gameMain total and ID 9 shows charaPower[9].
		if (charaID1 == 0 || charaID1 == 1)
		{
			t.text = "" + gameMain.p1HiyokoPowerTotal;
		}
		else
		{
			t.text = "" + charaData.charaPower[charaID1];
		}
	}
	public virtual void Main ()
	{
	}
}
