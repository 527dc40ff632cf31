/*
 * When CharaUpdate is called, writes player 2's persis value into the attached Text. For IDs 0 and
 * 1 the value is gameMain.p2HiyokoPersisTotal. For every other ID it is charaData.charaPersis at
 * that ID.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class persisNum2 : MonoBehaviour
{
	public int charaID2;
	public virtual void Start ()
	{
	}
	public virtual void Update ()
	{
	}
	public virtual void CharaUpdate ()
	{
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaID2 = gameMain.charaID2;
		charaData charaData = (charaData)GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		Text t = this.GetComponent("Text") as Text;
		// For example, ID 0 shows the gameMain total and ID 4 shows charaPersis[4].
		if (charaID2 == 0 || charaID2 == 1)
		{
			t.text = "" + gameMain.p2HiyokoPersisTotal;
		}
		else
		{
			t.text = "" + charaData.charaPersis[charaID2];
		}
	}
	public virtual void Main ()
	{
	}
}
