using UnityEngine;

public class buyKanaO : MonoBehaviour {
	public int selfID;
	public float width;
	public float height;
	public GameObject mainCamera;
	public GameObject fasHeadO;
	public GameObject cngeButtonO;

	void Start() {
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
}
