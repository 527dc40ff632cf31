/*
 * Match-select button: a click plays its own AudioSource, stores choice 3 in the gameMain on "Main
 * Camera" and, after 0.2 seconds, starts that script's BeforeMatch coroutine. Start parks the
 * button at x1, y2 locally; Swing separately squashes the scale and restores the size captured in
 * Start.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class selectMatchButton2 : MonoBehaviour {
	
	public float speedIn;
	public float speedOut;
	public float x1;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool swingFlag;
	public bool buttonFlag;
	
	/// <summary>
	/// Caches the scene-set scale so Swing can return to it; the button starts at (0, -500)
	/// locally.
	/// </summary>
	public virtual void Start () {
		x1 = 0;
		y1 = -40;
		y2 = -500;
		speedIn = 1200;
		speedOut = 1600;
		width = this.transform.localScale.x;
		height = this.transform.localScale.y;
		Vector3 position = this.transform.localPosition;
		position.x = x1;
		this.transform.localPosition = position;
		position = this.transform.localPosition;
		position.y = y2;
		this.transform.localPosition = position;
	}
	
	public virtual void OnClickButton () {
		AudioSource audioSource1 = (AudioSource)GetComponent(typeof(AudioSource));
		audioSource1.Play();
		
		StartCoroutine(ChangeScene());
	}
	
	/// <summary>
	/// Four 0.2 s steps (0.8 s total): x goes 1.02, 1.04, 1.02, 1.0 times width while y mirrors it;
	/// swingFlag is true only while this runs.
	/// </summary>
	public virtual IEnumerator Swing () {
		swingFlag = true;
		
		Vector3 scale = this.transform.localScale;
		scale.x = width * 1.02f;
		scale.y = height * 0.98f;
		this.transform.localScale = scale;
		yield return new WaitForSeconds (0.2f);
		
		scale = this.transform.localScale;
		scale.x = width * 1.04f;
		scale.y = height * 0.96f;
		this.transform.localScale = scale;
		yield return new WaitForSeconds (0.2f);
		
		scale = this.transform.localScale;
		scale.x = width * 1.02f;
		scale.y = height * 0.98f;
		this.transform.localScale = scale;
		yield return new WaitForSeconds (0.2f);
		
		scale = this.transform.localScale;
		scale.x = width * 1.0f;
		scale.y = height * 1.0f;
		this.transform.localScale = scale;
		yield return new WaitForSeconds (0.2f);
		
		swingFlag = false;
	}
	
	public virtual IEnumerator ChangeScene () {
		gameMain mainCameraScript = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		mainCameraScript.matchSelect = 3;
		yield return new WaitForSeconds (0.2f);
		// BeforeMatch is hosted by this button, so it stops if this object is deactivated.
		StartCoroutine(mainCameraScript.BeforeMatch());
	}
	
	public virtual void Main () {
	}
}
