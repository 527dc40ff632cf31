/*
 * Shows one line of scene dialogue: Talk reloads the scene talk list through charaData on Main
 * Camera and writes the entry at talkID into this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class grandmaTalkText : MonoBehaviour
{
	public int talkID;
	public string charaTalk;
	
	public virtual void Start () {
		
	}
	
	public virtual void Update () {
		
	}
	
	public virtual void Talk () {
		charaData charaData = (charaData)GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaData.ReadSceneTalk();
		
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		
		charaTalk = charaData.sceneTalk[talkID];
		
		Text uiText = this.GetComponent("Text") as Text;
		uiText.text = charaTalk;
	}
}
