/*
 * Hides this Image when the background chosen on FashionBG has fashionAvailableBG equal to 1 and
 * shows it otherwise, using the same index and flag as fashionCostBG, so the image and the cost
 * text appear and vanish together when both are refreshed.
 */
using UnityEngine;
using UnityEngine.UI;

public class fashionDoscoinBG : MonoBehaviour {
	public int selfID;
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
		charaDataE.ReadFashionData ();

		availableFlag = charaDataE.fashionAvailableBG [selfID];

		if (availableFlag == 1) {
			((Image)GetComponent (typeof(Image))).enabled = false;
		} else {
			((Image)GetComponent (typeof(Image))).enabled = true;
		}
	}
}
