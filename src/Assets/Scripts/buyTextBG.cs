/*
 * Each frame, hides this object by scaling it to zero when the background chosen in fashionBG is
 * owned (fashionAvailableBG is 1). Otherwise it restores the object's starting width and height.
 */
using UnityEngine;

public class buyTextBG : MonoBehaviour {
	public int selfID;
	public float width;
	public float height;
	public GameObject mainCamera;
	public GameObject fasBG;
	public GameObject changeButtonBG;

	void Start() {
		width = transform.localScale.x;
		height = transform.localScale.y;
	}

	// 持っていない装備品のときだけ見えるようにする
	void Update() {
		// Both components are looked up every frame. selfID must be a valid index into
		// fashionAvailableBG.
		fashionBG fashionBG = (fashionBG)fasBG.GetComponent(typeof(fashionBG));
		charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));
		selfID = fashionBG.selfID;
		if (charaData.fashionAvailableBG[selfID] == 1) {
			transform.localScale = new Vector3(0, 0, 0);
		} else {
			// Z is set to 1, not to the starting z scale.
			transform.localScale = new Vector3(width, height, 1);
		}
	}
}
