/*
 * Shows this Image unless fashionAvailableU at the FashionBodyU object's selfID is 1; that selfID
 * has to stay inside the array, or the indexing throws.
 */
using UnityEngine;
using UnityEngine.UI;

public class fashionDoscoinU : MonoBehaviour {
	public int selfID;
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
		
		availableFlag = charaDataE.fashionAvailableU [selfID];

		if (availableFlag == 1) {
			((Image)GetComponent (typeof(Image))).enabled = false;
		} else {
			((Image)GetComponent (typeof(Image))).enabled = true;
		}
	}
}
