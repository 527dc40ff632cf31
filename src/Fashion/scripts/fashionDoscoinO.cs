/*
 * Toggles this Image from the fashionAvailableO entry at fashionHeadO's selfID, after charaData
 * reloads its data: a flag of 1 hides it, and any other value, 0 included, shows it.
 */
using UnityEngine;
using UnityEngine.UI;

public class fashionDoscoinO : MonoBehaviour {
	public int selfID;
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
		
		availableFlag = charaDataE.fashionAvailableO [selfID];
		
		if (availableFlag == 1) {
			((Image)GetComponent (typeof(Image))).enabled = false;
		} else {
			((Image)GetComponent (typeof(Image))).enabled = true;
		}
	}
}
