/*
 * Shows the ability text of the item being bought. CharaUpdate reads the fashion type from the
 * BuyConfirmationBox object, copies textTotal from the FashionAbilityU object (type 1) or the
 * FashionAbilityO object (type 2), and writes it to the Text on this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyFashionAbility : MonoBehaviour {
	public string textTotal;

	void Start() {
	}

	void Update() {
	}

	// 購入確認ボックスで選ばれている種類の能力テキストを表示する
	public void CharaUpdate() {
		buyConfirmationBox confirmationBox = GameObject.Find("BuyConfirmationBox").GetComponent<buyConfirmationBox>();
		if (confirmationBox.buyFashionType == 1) {
			fashionAbilityU abilityU = GameObject.Find("FashionAbilityU").GetComponent<fashionAbilityU>();
			textTotal = abilityU.textTotal;
		} else if (confirmationBox.buyFashionType == 2) {
			fashionAbilityO abilityO = GameObject.Find("FashionAbilityO").GetComponent<fashionAbilityO>();
			textTotal = abilityO.textTotal;
		} else if (confirmationBox.buyFashionType == 3) {
			// Type 3 has no ability text, so the label is cleared. Any other type keeps the
			// textTotal from the previous call.
			textTotal = null;
		}
		Text label = GetComponent("Text") as Text;
		label.text = textTotal;
	}
}
