/*
 * Fills a text label with the first selected character's name. CharaUpdate reads charaID1 from
 * gameMain, takes the name from charaData (both on Main Camera), and then tells Title1 and
 * TitleKana1 to refresh.
 */
using UnityEngine.UI;
using UnityEngine;
[System.Serializable]
public class name1 : MonoBehaviour {
	public int charaID1;
	public int charaID2;
	public string charaName;
	public int charaAvailable;
	public virtual void Start () {
	}
	public virtual void Update () {
	}
	public virtual void CharaUpdate () {
		gameMain gameMain=(gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaID1=gameMain.charaID1;
		charaData charaData=(charaData)GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaName=charaData.charaName[charaID1];
		Text uiText=GetComponent("Text") as Text;
		// Availability only matters when modeSelect is 2 and gameScene is 4. In that case any
		// value other than 1 shows a placeholder instead of the name.
		if(gameMain.modeSelect==2 && gameMain.gameScene==4) {
			charaAvailable=charaData.charaAvailable[charaID1];
			if(charaAvailable==1) uiText.text=charaName;else uiText.text="？？？";
		} else uiText.text=charaName;
		title1 title1=(title1)GameObject.Find("Title1").GetComponent(typeof(title1));
		title1.CharaUpdate();
		titleKana1 titleKana1=(titleKana1)GameObject.Find("TitleKana1").GetComponent(typeof(titleKana1));
		titleKana1.CharaUpdate();
	}
}
