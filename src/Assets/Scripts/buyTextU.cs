/*
 * Each frame, hides this object by scaling it to zero when the body item chosen in fashionBodyU is
 * owned (fashionAvailableU is 1). Otherwise it restores the object's starting width and height.
 */
using UnityEngine;

public class buyTextU : MonoBehaviour {
	public int selfID;
	public float width;
	public float height;
	public GameObject mainCamera;
	public GameObject fasBodyU;
	public GameObject changeButtonU;

	void Start() {
		width = transform.localScale.x;
		height = transform.localScale.y;
	}

	// 持っていない装備品のときだけ見えるようにする
	void Update() {
		// Both components are looked up every frame. selfID must be a valid index into
		// fashionAvailableU.
		fashionBodyU fashionBodyU = (fashionBodyU)fasBodyU.GetComponent(typeof(fashionBodyU));
		charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));
		selfID = fashionBodyU.selfID;
		if (charaData.fashionAvailableU[selfID] == 1) {
			transform.localScale = new Vector3(0, 0, 0);
		} else {
			// Z is set to 1, not to the starting z scale.
			transform.localScale = new Vector3(width, height, 1);
		}
	}
}
