using UnityEngine;

public class buyKanaU : MonoBehaviour {
	public int selfID;
	public float width;
	public float height;
	public GameObject mainCamera;
	public GameObject fasBodyU;
	public GameObject cngeButtonU;

	void Start() {
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
}
