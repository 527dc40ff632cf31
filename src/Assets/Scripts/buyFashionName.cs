/*
 * Shows the name of the item in the purchase confirmation box. CharaUpdate copies selfName from
 * the FashionNameU, FashionNameO or FashionNameBG object for fashion type 1, 2 or 3 and writes it
 * to this object's Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyFashionName : MonoBehaviour {
	public string selfName;

	void Start() {
	}

	void Update() {
	}

	// 選ばれている種類の名前を表示する
	public void CharaUpdate() {
		buyConfirmationBox confirmationBox = GameObject.Find("BuyConfirmationBox").GetComponent<buyConfirmationBox>();
		if (confirmationBox.buyFashionType == 1) {
			fashionNameU nameU = GameObject.Find("FashionNameU").GetComponent<fashionNameU>();
			selfName = nameU.selfName;
		} else if (confirmationBox.buyFashionType == 2) {
			fashionNameO nameO = GameObject.Find("FashionNameO").GetComponent<fashionNameO>();
			selfName = nameO.selfName;
		} else if (confirmationBox.buyFashionType == 3) {
			fashionNameBG nameBG = GameObject.Find("FashionNameBG").GetComponent<fashionNameBG>();
			selfName = nameBG.selfName;
		}
		// For a type other than 1 to 3, selfName keeps its previous value, so the old name stays
		// on the label.
		Text label = GetComponent("Text") as Text;
		label.text = selfName;
	}
}
