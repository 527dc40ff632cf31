/*
 * When CharaUpdate is called, writes player 1's persis value into the attached Text. For IDs 0 and
 * 1 the value is gameMain.p1HiyokoPersisTotal. For every other ID it is charaData.charaPersis at
 * that ID.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class persisNum1 : MonoBehaviour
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
		// For example, ID 1 shows the gameMain total and ID 7 shows charaPersis[7].
		if (charaID1 == 0 || charaID1 == 1)
		{
			t.text = "" + gameMain.p1HiyokoPersisTotal;
		}
		else
		{
			t.text = "" + charaData.charaPersis[charaID1];
		}
	}
	public virtual void Main ()
	{
	}
}
