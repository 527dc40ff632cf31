/*
 * Sets this Text to the price from hiyokoFashionCostO at the index held by the fashionHeadO
 * component on FashionHeadO, leaving it blank when fashionAvailableO at that index is 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class fashionCostO : MonoBehaviour {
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
		fashionHeadO fashionHeadOE = (fashionHeadO)GameObject.Find ("FashionHeadO").GetComponent (typeof(fashionHeadO));
		selfID = fashionHeadOE.selfID;
		
		charaData charaDataE = (charaData)GameObject.Find ("Main Camera").GetComponent (typeof(charaData));
		charaDataE.ReadFashionData ();
		
		cost = charaDataE.hiyokoFashionCostO [selfID];
		availableFlag = charaDataE.fashionAvailableO [selfID];
		if (availableFlag == 1) {
			textCost = "";
		} else {
			// Any flag other than 1 shows the number, so a cost of 250 becomes the text "250".
			textCost = "" + cost;
		}
		
		Text myText = GetComponent("Text") as Text;
		myText.text = textCost;
	}
}
