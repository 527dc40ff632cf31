/*
 * Each frame reads gameMain.gameScene from mainCamera. In scene 9 it shows the prompt text and
 * starts Swing again whenever the previous pulse has finished, so the pulse repeats. In any other
 * scene it clears the text, collapses the scale to zero and stops the pulse.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class touchText : MonoBehaviour {
	public float width;
	public float height;
	public bool  swingFlag;

	public	GameObject	mainCamera;

	/// <summary>
	/// Reads the scale set on the object before any Update call zeroes it; Swing scales from these
	/// values.
	/// </summary>
	public void Awake(){
		width 	= this.transform.localScale.x;
		height 	= this.transform.localScale.y;
	}
	
	public void Update () {
		gameMain 	cs	= (gameMain	)mainCamera.GetComponent(typeof(gameMain)) ;
		Text		txt	= this.GetComponent("Text") as Text;

		if(cs.gameScene == 9){
			txt.text = "タッチでもどる";
			if(swingFlag == false){
				StartCoroutine(Swing());
			}
		}else{
			txt.text = "";
			// The scale stays at zero until Swing's first step rebuilds it from width and height.
			this.transform.localScale  = new Vector3(0,0,this.transform.localScale.z);
			StopAllCoroutines();
			// StopAllCoroutines can cut Swing off before it clears swingFlag, so the flag is reset
			// here to let the pulse start again.
			swingFlag = false;
		}
	}


	public IEnumerator Swing(){
		swingFlag = true;
		
		this.transform.localScale  = new Vector3(width*(1.02f),height*0.98f,this.transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		this.transform.localScale  = new Vector3(width*(1.04f),height*0.96f,this.transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		this.transform.localScale  = new Vector3(width*(1.02f),height*0.98f,this.transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		this.transform.localScale  = new Vector3(width*(1.0f),height*1.0f,this.transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		
		swingFlag = false;
	}
}
