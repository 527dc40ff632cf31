/*
 * Fills a text label with the second selected character's name. CharaUpdate reads charaID2 from
 * gameMain, takes the name from charaData (both on Main Camera), and then tells Title2 and
 * TitleKana2 to refresh.
 */
using UnityEngine.UI;
using UnityEngine;
[System.Serializable]
public class name2 : MonoBehaviour {
	public int charaID2;
	public string charaName;
	public int charaAvailable;
	public virtual void Start () {
	}
	public virtual void Update () {
	}
	public virtual void CharaUpdate () {
		gameMain gameMain=(gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaID2=gameMain.charaID2;
		charaData charaData=(charaData)GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaName=charaData.charaName[charaID2];
		Text uiText=GetComponent("Text") as Text;
		// Availability only matters when modeSelect is 2 and gameScene is 4. In that case any
		// value other than 1 shows a placeholder instead of the name.
		if(gameMain.modeSelect==2 && gameMain.gameScene==4) {
			charaAvailable=charaData.charaAvailable[charaID2];
			if(charaAvailable==1) uiText.text=charaName;else uiText.text="？？？";
		} else uiText.text=charaName;
		title2 title2=(title2)GameObject.Find("Title2").GetComponent(typeof(title2));
		title2.CharaUpdate();
		titleKana2 titleKana2=(titleKana2)GameObject.Find("TitleKana2").GetComponent(typeof(titleKana2));
		titleKana2.CharaUpdate();
	}
}
