/*
 * Refreshes this button for the item fashionHeadO shows. charaData.ReadFashionData reloads the
 * tables first. The button then takes that item's selfID, the item gameMain has worn
 * (HiyokoFashionO), and the item's cost and unlock flag.
 */
using UnityEngine;

public partial class changeButtonO : MonoBehaviour {
	//表示中の装備品を読み込む
	public virtual void CharaUpdate () {
		var fashionHeadO = (fashionHeadO)GameObject.Find ("FashionHeadO").GetComponent (typeof(fashionHeadO));
		var charaData = (charaData)mainCamera.GetComponent (typeof(charaData));
		var gameMain = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		charaData.ReadFashionData ();
		selfID = fashionHeadO.selfID;
		equipmentID = gameMain.HiyokoFashionO;
		selfCost = charaData.hiyokoFashionCostO [selfID];
		availableFlag = charaData.fashionAvailableO [selfID];
	}
}
