/*
 * Shows or hides a label for the background item shown by fasBG. It checks the ownership flag in
 * charaData every frame.
 */
using UnityEngine;


[System.Serializable]
public class changeTextBG : MonoBehaviour {


	public int selfID;
	public float width;
	public float height;

	public GameObject mainCamera;
	public GameObject fasBG;
	public GameObject changeButtonBG;

	// Use this for initialization
	public virtual void Start () {
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		var fashionBG = (fashionBG)fasBG.GetComponent (typeof(fashionBG));
		var charaData = (charaData)mainCamera.GetComponent (typeof(charaData));

		// The ID is copied from the linked fashionBG every frame, so the label follows that item
		// without any extra calls.
		selfID = fashionBG.selfID;

		// The ID must be a valid index into fashionAvailableBG. A value of 1 shows the label at
		// unit scale rather than the stored width and height, and any other value hides it.
		if (charaData.fashionAvailableBG [selfID] == 1) {
			transform.localScale = new Vector3 (1, 1, 1);
		} else {
			transform.localScale = new Vector3 (0, 0, 0);
		}
	
	}
}
