/*
 * Shows the price of the item in the purchase confirmation box. CharaUpdate reads the fashion type
 * from BuyConfirmationBox and copies cost and textCost from the FashionCostU, FashionCostO or
 * FashionCostBG object for type 1, 2 or 3.
 */
using UnityEngine;
using UnityEngine.UI;

public class buyFashionCost : MonoBehaviour {
	public int cost;
	public string textCost;

	void Start() {
	}

	void Update() {
	}

	// 選ばれている種類の値段を表示する
	public void CharaUpdate() {
		buyConfirmationBox confirmationBox = GameObject.Find("BuyConfirmationBox").GetComponent<buyConfirmationBox>();
		if (confirmationBox.buyFashionType == 1) {
			fashionCostU costU = GameObject.Find("FashionCostU").GetComponent<fashionCostU>();
			cost = costU.cost;
			textCost = costU.textCost;
		} else if (confirmationBox.buyFashionType == 2) {
			fashionCostO costO = GameObject.Find("FashionCostO").GetComponent<fashionCostO>();
			cost = costO.cost;
			textCost = costO.textCost;
		} else if (confirmationBox.buyFashionType == 3) {
			fashionCostBG costBG = GameObject.Find("FashionCostBG").GetComponent<fashionCostBG>();
			cost = costBG.cost;
			textCost = costBG.textCost;
		}
		// Only textCost is displayed, and cost stays in its public field. For a type other than 1
		// to 3, both keep their previous values.
		Text label = GetComponent("Text") as Text;
		label.text = textCost;
	}
}
