/*
 * Reloads the scene talk lines through charaData on the Main Camera object and shows the line at
 * index talkID in this object's Text component.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript;
using UnityScript.Lang;

[Serializable]
public class oyakataTalkText : MonoBehaviour
{
	public int talkID;

	public string charaTalk;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void Talk()
	{
		charaData charaData = (charaData)GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaData.ReadSceneTalk();
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaTalk = charaData.sceneTalk[talkID];
		Text text = GetComponent("Text") as Text;
		text.text = charaTalk;
	}
}
