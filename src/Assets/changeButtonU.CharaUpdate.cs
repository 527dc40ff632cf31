/*
 * Refreshes this button for the item fashionBodyU shows. charaData.ReadFashionData reloads the
 * tables first. The button then takes that item's selfID, the item gameMain has worn
 * (HiyokoFashionU), and the item's cost and unlock flag.
 */
using UnityEngine;

public partial class changeButtonU : MonoBehaviour {
	//表示中の装備品を読み込む
	public virtual void CharaUpdate () {
		var fashionBodyU = (fashionBodyU)GameObject.Find ("FashionBodyU").GetComponent (typeof(fashionBodyU));
		var charaData = (charaData)mainCamera.GetComponent (typeof(charaData));
		var gameMain = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		charaData.ReadFashionData ();
		selfID = fashionBodyU.selfID;
		equipmentID = gameMain.HiyokoFashionU;
		selfCost = charaData.hiyokoFashionCostU [selfID];
		availableFlag = charaData.fashionAvailableU [selfID];
	}
}
