/*
 * Shows and animates a cursor only while the gameMain component on mainCamera reports gameScene
 * 20, and otherwise hides it with zero scale at y2. Update restores the saved size each frame and
 * starts Move whenever moveFlag is clear. Move starts the arrow and finger coroutines, slides the
 * cursor left, then clears the flag, so the cycle repeats.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class instructionCursor2 : MonoBehaviour {
	
	public float x1;
	public float x2;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool moveFlag;
	public GameObject mainCamera;
	
	// Use this for initialization
	public virtual void  Start (){
		x1 = -2;
		y1 = -2;
		y2 = -10;
		// Start runs before the first Update, so this keeps the authored scale before the hide
		// branch can zero it.
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (gameMain.gameScene == 20) {
			transform.localScale = new Vector3(width, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
			transform.localPosition = new Vector3(transform.localPosition.x, y1, transform.localPosition.z);
			// moveFlag stays set for a whole Move run, so this frame-by-frame check never stacks
			// overlapping runs.
			if (!moveFlag) StartCoroutine(Move());
		}
		else {
			transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
			transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
		}
	
	}
	
	public virtual IEnumerator  Move (){
		moveFlag = true;
		instructionArrow2 script1 = (instructionArrow2)GameObject.Find("InstructionArrow2").GetComponent(typeof(instructionArrow2));
		StartCoroutine(script1.Move());
		finger2 script2 = (finger2)GameObject.Find("Finger2").GetComponent(typeof(finger2));
		StartCoroutine(script2.Move());
		// Each cycle restarts from x1, so every slide covers the same path.
		transform.localPosition = new Vector3(x1, transform.localPosition.y, transform.localPosition.z);
		yield return new WaitForSeconds (0.025f);
		// 15 steps of 0.1 at 0.025 s each move x from -2 to -3.5 in about 0.4 s.
		for (int step = 0; step < 15; step++) {
			transform.localPosition = new Vector3(transform.localPosition.x - 0.1f, transform.localPosition.y, transform.localPosition.z);
			yield return new WaitForSeconds (0.025f);
		}
		yield return new WaitForSeconds (0.35f);
		// Clearing the flag after the 0.35 s hold lets the next Update begin a new cycle.
		moveFlag = false;
	}
}
