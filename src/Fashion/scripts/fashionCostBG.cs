/*
 * Shows the price of the background picked on the FashionBG object: CharaUpdate copies its selfID,
 * has charaData reload through ReadFashionData, and writes that entry of fashionCostBG, or an
 * empty string when fashionAvailableBG there is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class fashionCostBG : MonoBehaviour {
	public int selfID;
	public int cost;
	public string textCost;
	public int availableFlag;

	// Use this for initialization
	public void Start () {
		
	}
	
	// Update is called once per frame
	public void Update () {
		
	}

	public void CharaUpdate () {
		fashionBG fashionBGE = (fashionBG)GameObject.Find ("FashionBG").GetComponent (typeof(fashionBG));
		selfID = fashionBGE.selfID;

		charaData charaDataE = (charaData)GameObject.Find ("Main Camera").GetComponent (typeof(charaData));
		// The reload runs before the arrays are indexed; selfID must lie within their length or
		// the lookup throws.
		charaDataE.ReadFashionData ();

		cost = charaDataE.fashionCostBG [selfID];
		availableFlag = charaDataE.fashionAvailableBG [selfID];
		if (availableFlag == 1) {
			textCost = "";
		} else {
			textCost = "" + cost;
		}
		
		Text myText = GetComponent("Text") as Text;
		myText.text = textCost;
	}
}
