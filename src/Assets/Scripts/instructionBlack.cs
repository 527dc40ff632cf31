/*
 * Shows a panel only while gameMain on mainCamera reports gameScene 19 or 20; otherwise it zeroes
 * the panel's x and y scale and drops it to y2. Update re-checks the scene every frame.
 */
using UnityEngine;

[System.Serializable]
public class instructionBlack : MonoBehaviour {
	public float y1 ;
	public float y2 ;
	public float width ;
	public float height ;
	public GameObject mainCamera ;
	// Use this for initialization
	public virtual void Start () {
		y1 = 0 ;
		y2 = -10 ;
		// Read in Start, before any Update zeroes the scale, so showing the panel again restores
		// its original size; this also overwrites any inspector values.
		width = transform.localScale.x ;
		height = transform.localScale.y ;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		gameMain cameraControl = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		
		if (cameraControl.gameScene == 19 || cameraControl.gameScene == 20)
		{
			Vector3 position = transform.localPosition ;
			position.y = y1 ;
			transform.localPosition = position ;
			Vector3 scale = transform.localScale ;
			scale.x = width ;
			scale.y = height ;
			transform.localScale = scale ;
		}
		else
		{
			Vector3 position = transform.localPosition ;
			position.y = y2 ;
			transform.localPosition = position ;
			Vector3 scale = transform.localScale ;
			scale.x = 0 ;
			scale.y = 0 ;
			transform.localScale = scale ;
		}
	}
	
	public virtual void Main() {}	
}
