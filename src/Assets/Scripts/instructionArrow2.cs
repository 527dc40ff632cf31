/*
 * Shows an arrow only while gameMain on mainCamera reports gameScene 20, and collapses it to zero
 * scale in any other scene. Start captures the original size, which Update uses on every frame.
 * Move is a coroutine for StartCoroutine that snaps the arrow back to its recorded height, grows
 * it upward in timed steps, and then pauses at the final size.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class instructionArrow2 : MonoBehaviour{
	
	public float width;
	public float height;
	
	public GameObject mainCamera;
	
	public void Start () {
		// These are captured before the first Update can zero the scale, so the editor-set size is
		// kept for restoring later.
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
	
	public void Update () {
		transform.localScale = new Vector3 (width, transform.localScale.y,transform.localScale.z);
		
		// This is fetched again on every frame. If mainCamera lacks a gameMain component, reading
		// gameScene throws.
		gameMain cameraControl = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		
		if(cameraControl.gameScene == 20){
			transform.localScale = new Vector3(width, transform.localScale.y,transform.localScale.z);
		}
		else{
			// Both axes become 0. Width comes back through the first line of Update once the scene
			// is 20 again, but height only returns when Move sets it, because the shown branch
			// leaves y alone.
			transform.localScale = new Vector3(0, transform.localScale.y,transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
		}
	}
	
	public IEnumerator Move(){
		// Each run begins from the stored height, so calling Move again does not stack onto the
		// height left by an earlier run.
		transform.localScale = new Vector3 (transform.localScale.x, height, transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		// This begins 15 increments of 0.03, each after a 0.025 s wait. For example, a height of 2
		// ends at 2.45 after about 0.375 s.
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		transform.localScale = new Vector3 (transform.localScale.x, (transform.localScale.y + 0.03f), transform.localScale.z);
		
		yield return new WaitForSeconds(0.025f);
		// The last size is held here before the coroutine finishes, about 0.75 s after it began,
		// which is 16 × 0.025 s plus 0.35 s.
		yield return new WaitForSeconds(0.35f);
	}
}
