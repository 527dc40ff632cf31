/*
 * Scales a curtain sprite open and shut and shows it only on one game scene. Awake records the
 * object's starting x and y scale as the full open size and collapses it to zero, so it stays
 * invisible until Extend runs. Update sets the sprite's alpha every frame from the game scene
 * number in gameMain on mainCamera. Extend is a coroutine that must be started with
 * StartCoroutine. It grows the curtain, holds it and shrinks it back to zero.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class carten2 : MonoBehaviour {

	/// <summary>
	/// Full open size, taken from the scale set in the scene before Awake zeroes it.
	/// </summary>
	public float width;
	public float height;
	public GameObject mainCamera;


	public virtual void Awake () {
		width = transform.localScale.x;
		height = transform.localScale.y;
		transform.localScale = new Vector3 (0, height, transform.localScale.z);
		transform.localScale = new Vector3 (0, 0, transform.localScale.z);
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		// The lookup happens every frame, so mainCamera must carry a gameMain component for as
		// long as this object is active.
		var gameMain = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		// The curtain is fully opaque only while gameScene is 9 and fully transparent on every
		// other scene.
		if (gameMain.gameScene == 9) {
			var temp = GetComponent<SpriteRenderer> ().color;
			temp.a = 1;
			GetComponent<SpriteRenderer> ().color = temp;
		} else {
			var temp = GetComponent<SpriteRenderer> ().color;
			temp.a = 0;
			GetComponent<SpriteRenderer> ().color = temp;
		}

	}

	//Extend curtan
	public virtual IEnumerator Extend(){
		transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
		// Height grows in five steps 0.05 s apart, holds for 1 s, then shrinks in five steps,
		// about 1.5 s in all. With height 4 the steps are 0.8, 1.6, 2.4, 3.2, then 4.
		transform.localScale = new Vector3(width, 0,  transform.localScale.z); yield return new WaitForSeconds(0.05f);
		transform.localScale = new Vector3(width, height*0.2f, transform.localScale.z); yield return new WaitForSeconds(0.05f);
		transform.localScale = new Vector3(width, height*0.4f, transform.localScale.z); yield return new WaitForSeconds(0.05f);
		transform.localScale = new Vector3(width, height*0.6f, transform.localScale.z); yield return new WaitForSeconds(0.05f);
		transform.localScale = new Vector3(width, height*0.8f, transform.localScale.z); yield return new WaitForSeconds(0.05f);
		transform.localScale = new Vector3(width, height*1,   transform.localScale.z);	yield return new WaitForSeconds(1);
		transform.localScale = new Vector3(width, height*0.8f, transform.localScale.z); yield return new WaitForSeconds(0.05f);
		transform.localScale = new Vector3(width, height*0.6f, transform.localScale.z); yield return new WaitForSeconds(0.05f);
		transform.localScale = new Vector3(width, height*0.4f, transform.localScale.z); yield return new WaitForSeconds(0.05f);
		transform.localScale = new Vector3(width, height*0.2f, transform.localScale.z); yield return new WaitForSeconds(0.05f);
		transform.localScale = new Vector3(width, height*0,   transform.localScale.z); yield return new WaitForSeconds(0.05f);
		// Width goes back to 0 as well, which returns the object to the collapsed state Awake left
		// it in.
		transform.localScale = new Vector3(0,     transform.localScale.y,   transform.localScale.z);
	}

}
