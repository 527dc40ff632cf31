/*
 * Shows or hides a label for the head item shown by fasHeadO. It looks up that item's ownership
 * flag in charaData on every frame.
 */
using UnityEngine;


[System.Serializable]
public class changeTextO : MonoBehaviour {


	public int selfID;
	public float width;
	public float height;

	public GameObject mainCamera;
	public GameObject fasHeadO;
	public GameObject changeButtonO;

	// Use this for initialization
	public virtual void Start () {
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		var fashionHeadO = (fashionHeadO)fasHeadO.GetComponent (typeof(fashionHeadO));
		var charaData = (charaData)mainCamera.GetComponent (typeof(charaData));

		// The ID is taken from fashionHeadO each frame.
		selfID = fashionHeadO.selfID;

		// The ID must index fashionAvailableO. Flag 1 shows the label at scale (1,1,1), and
		// anything else collapses it to zero.
		if (charaData.fashionAvailableO [selfID] == 1) {
			transform.localScale = new Vector3 (1, 1, 1);
		} else {
			transform.localScale = new Vector3 (0, 0, 0);
		}
	
	}
}
