/*
 * Refreshes this Text with the entry of hiyokoFashionCostU at the selfID of the FashionBodyU
 * object, blanking it when fashionAvailableU there equals 1; all values are reread through
 * ReadFashionData on each call.
 */
using UnityEngine;
using UnityEngine.UI;

public class fashionCostU : MonoBehaviour {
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
		fashionBodyU fashionBodyUE = (fashionBodyU)GameObject.Find ("FashionBodyU").GetComponent (typeof(fashionBodyU));
		selfID = fashionBodyUE.selfID;
		
		charaData charaDataE = (charaData)GameObject.Find ("Main Camera").GetComponent (typeof(charaData));
		charaDataE.ReadFashionData ();
		
		cost = charaDataE.hiyokoFashionCostU [selfID];
		availableFlag = charaDataE.fashionAvailableU [selfID];
		if (availableFlag == 1) {
			textCost = "";
		} else {
			textCost = "" + cost;
		}
		
		// GetComponent by name gives null when no Text is attached, and the next line then throws.
		Text myText = GetComponent("Text") as Text;
		myText.text = textCost;
	}
}
