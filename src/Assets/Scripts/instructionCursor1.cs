/*
 * Shows a cursor in gameScene 19 or 20 and hides it otherwise. While shown, Update relaunches Move
 * whenever moveFlag is clear; Move also starts the Move coroutines on the InstructionArrow1 and
 * Finger1 objects, then slides the cursor right.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class instructionCursor1 : MonoBehaviour {

	public float x1 ;
	public float x2 ;
	public float y1 ;
	public float y2 ;
	public float width ;
	public float height ;
	public bool moveFlag ;
	public GameObject mainCamera ;
	// Use this for initialization
	public virtual void Start()
	{
		x1 = 0 ;
		y1 = -2 ;
		y2 = -10 ;
		width = transform.localScale.x ;
		height = transform.localScale.y ;
	}
	
	// Update is called once per frame
	public virtual void Update()
	{
		gameMain cameraControl = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		
		if (cameraControl.gameScene == 19 || cameraControl.gameScene == 20)
		{
			Vector3 scale = transform.localScale ;
			scale.x = width ;
			scale.y = height ;
			transform.localScale = scale ;
			Vector3 position = transform.localPosition ;
			position.y = y1 ;
			transform.localPosition = position ;
			// Start x of each slide: in scene 20 the cursor slides from 2 to 3.5.
			if (cameraControl.gameScene == 19) x1 =  0 ;
			else x1 =  2 ;
			if (!moveFlag) StartCoroutine(Move()) ;
		}
		else
		{
			Vector3 scale = transform.localScale ;
			scale.x = 0 ;
			scale.y = 0 ;
			transform.localScale = scale ;
			Vector3 position = transform.localPosition ;
			position.y = y2 ;
			transform.localPosition = position ;
		}
	}
	
	public virtual System.Collections.IEnumerator Move()
	{
		// Set before the first yield, so it is already true when StartCoroutine returns and Update
		// starts no second run.
		moveFlag = true ;
		instructionArrow1 arrow1Script = (instructionArrow1)GameObject.Find("InstructionArrow1").GetComponent(typeof(instructionArrow1));
		StartCoroutine(arrow1Script.Move()) ;
		finger1 finger1Script = (finger1)GameObject.Find("Finger1").GetComponent(typeof(finger1));
		StartCoroutine(finger1Script.Move()) ;
		Vector3 position = transform.localPosition ;
		position.x =  x1 ;
		transform.localPosition = position ;
		yield return new WaitForSeconds(0.025f);
		// Fifteen 0.1 steps, 0.025 s apart, cover 1.5 units; with the 0.35 s pause, one cycle
		// lasts about 0.75 s.
		for (int step = 0 ; step < 15 ; step++)
		{
			position = transform.localPosition ;
			position.x =  position.x +0.1f ;
			transform.localPosition = position ;
			yield return new WaitForSeconds(0.025f);
		}

		yield return new WaitForSeconds(0.35f);

		moveFlag = false ;
	}
	public virtual void Main() {}
}
