/*
 * Refreshes this button for the background on display. charaData.ReadFashionData reloads the
 * tables first. The button then takes fashionBG's selfID, the background gameMain has worn, and
 * that background's cost and unlock flag.
 */
using UnityEngine;

public partial class changeButtonBG : MonoBehaviour {
	//表示中の背景を読み込む
	public virtual void CharaUpdate () {
		var fashionBG = (fashionBG)GameObject.Find ("FashionBG").GetComponent (typeof(fashionBG));
		var charaData = (charaData)mainCamera.GetComponent (typeof(charaData));
		var gameMain = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		charaData.ReadFashionData ();
		selfID = fashionBG.selfID;
		equipmentID = gameMain.fashionBG;
		selfCost = charaData.fashionCostBG [selfID];
		availableFlag = charaData.fashionAvailableBG [selfID];
	}
}
