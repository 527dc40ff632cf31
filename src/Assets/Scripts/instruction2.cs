/*
 * Shows this object only while the gameMain component on mainCamera reports gameScene 20. In any
 * other scene it is moved down to y2 and its width and height are scaled to zero. Awake records
 * the starting scale so that Update can restore it on each frame.
 */
using UnityEngine;

[System.Serializable]
public class instruction2 : MonoBehaviour{
	public float y1; //instruction 2 y값
	public float y2; //instruction 2를 숨길 y값
	public float width;
	public float height;

	public GameObject mainCamera;
	
	public void Awake()
	{
		// These are set here, so any y1 and y2 values entered in the inspector are overwritten.
		y1 = 0;
		y2 = -1000;
		width = transform.localScale.x;
		height = transform.localScale.y;
	}

	public void Update()
	{
		//현재 scene을 가져온다.
		gameMain cameraControl = (gameMain)mainCamera.GetComponent(typeof(gameMain));

		if(cameraControl.gameScene == 20){
			transform.localPosition = new Vector3(transform.localPosition.x,y1,transform.localPosition.z);
			transform.localScale = new Vector3(width, transform.localScale.y,transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
		}
		else{
			transform.localPosition = new Vector3(transform.localPosition.x,y2,transform.localPosition.z);
			transform.localScale = new Vector3(0, transform.localScale.y,transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
		}
	}
}
