/*
 * Shows or hides a label for the body item shown by fasBodyU, based on the body ownership flags in
 * charaData. The check runs every frame.
 */
using UnityEngine;


[System.Serializable]
public class changeTextU : MonoBehaviour {


	public int selfID;
	public float width;
	public float height;

	public GameObject mainCamera;
	public GameObject fasBodyU;

	// Use this for initialization
	public virtual void Start () {
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		var fashionBodyU = (fashionBodyU)fasBodyU.GetComponent (typeof(fashionBodyU));
		var charaData = (charaData)mainCamera.GetComponent (typeof(charaData));

		// The ID is refreshed from fashionBodyU each frame.
		selfID = fashionBodyU.selfID;

		// The ID must index fashionAvailableU. Flag 1 shows the label at unit scale, and anything
		// else collapses it.
		if (charaData.fashionAvailableU [selfID] == 1) {
			transform.localScale = new Vector3 (1, 1, 1);
		} else {
			transform.localScale = new Vector3 (0, 0, 0);
		}
	
	}
}
