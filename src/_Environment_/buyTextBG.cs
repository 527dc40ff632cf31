using UnityEngine;

public class buyTextBG : MonoBehaviour {
	public int selfID;
	public float width;
	public float height;
	public GameObject mainCamera;
	public GameObject fasBG;
	public GameObject cngeButtonBG;

	void Start() {
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
}
