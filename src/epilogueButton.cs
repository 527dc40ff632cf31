/*
 * Clicking this button plays its click sound, sets gameMain's omakeFlag and starts a coroutine
 * that glides the button through five target points, then starts gameMain's Epilogue coroutine.
 * buttonFlag stays true while the glide runs, so clicks in that time only play the sound.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class epilogueButton : MonoBehaviour {

	public bool buttonFlag = false;
	public GameObject mainCamera;

	// Use this for initialization
	new public virtual void Start () {
	
	}



	new public virtual void OnClickButton () {
		var clickSound = GetComponent<AudioSource>();
		clickSound.Play();

		// A GameObject named "Main Camera" carrying gameMain must exist; the sound above plays on
		// every click, busy or not.
		var gm = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));

		if(buttonFlag == false){
			gm.omakeFlag = true;
			StartCoroutine(ChangeScene());
		}
	}

	public virtual IEnumerator ChangeScene () {
		//次の目標地点の方向
		Vector3 end1 = new Vector3(Mathf.Sin(0), Mathf.Cos(0), -6.6f);
		// The targets sit at angles 0, π/4, π/2, 3π/4 and π, measured from +y toward +x: end1 is
		// (0, 1), end2 and end4 lie at radius 0.14, about (0.099, ±0.099), and end3 and end5 at
		// radius 1/9; every target keeps z at -6.6.
		Vector3 end2 = new Vector3(Mathf.Sin(Mathf.PI/4)*0.14f, Mathf.Cos(Mathf.PI/4)*0.14f, -6.6f);
		Vector3 end3 = new Vector3(Mathf.Sin(Mathf.PI/2)/9, Mathf.Cos(Mathf.PI/2)/9, -6.6f);
		Vector3 end4 = new Vector3(Mathf.Sin(Mathf.PI*3/4)*0.14f, Mathf.Cos(Mathf.PI*3/4)*0.14f, -6.6f);
		Vector3 end5 = new Vector3(Mathf.Sin(Mathf.PI)/9, Mathf.Cos(Mathf.PI)/9, -6.6f);
		float standbyTime = 0.05f;
		buttonFlag = true;
		//徐々に動かす
		for(int i=0;i<=60;i++){
			// Each step closes 3.8% of the remaining gap, so after 61 steps about 9% (0.962^61) of
			// the starting distance is left; the later loops run 21 steps each at 0.05 s per wait.
			transform.localPosition = Vector3.Lerp(transform.localPosition,end1,0.038f);
			yield return new WaitForSeconds (standbyTime);
		}
		for(int i=0;i<=20;i++){
			transform.localPosition = Vector3.Lerp(transform.localPosition,end2,0.06f);
			yield return new WaitForSeconds (standbyTime);
		}
		for(int i=0;i<=20;i++){
			transform.localPosition = Vector3.Lerp(transform.localPosition,end3,0.09f);
			yield return new WaitForSeconds (standbyTime);
		}
		for(int i=0;i<=20;i++){
			transform.localPosition = Vector3.Lerp(transform.localPosition,end4,0.06f);
			yield return new WaitForSeconds (standbyTime);
		}
		for(int i=0;i<=20;i++){
			transform.localPosition = Vector3.Lerp(transform.localPosition,end5,0.09f);
			yield return new WaitForSeconds (standbyTime);
		}
		var gm = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		StartCoroutine(gm.Epilogue());
		// Cleared only after Epilogue has been started, so a click during the glide never starts a
		// second run.
		buttonFlag = false;
	}
}
