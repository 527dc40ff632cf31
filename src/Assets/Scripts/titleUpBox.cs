/*
 * Drives a title panel that starts collapsed at local y -600 and rises once titleUpFlag is set.
 * TitleUp waits one second, plays the attached AudioSource, restores the width and height captured
 * in Awake, and then sets titleUpFlag. Update then moves the panel fast up to 0, slowly from 0 to
 * 120, and fast again up to 600. Past 600 it collapses the panel and moves it back to the start.
 * While it rises, Swing pulses the scale, and swingFlag stops a second Swing from starting while
 * one is running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


[System.Serializable]
public class titleUpBox : MonoBehaviour {
	public float speed1;	//Y
	public float speed2;	//Y
	/// <summary>
	/// Local Y waypoints: y0 is the start and reset position, y1 ends the first fast stretch, y2
	/// ends the slow stretch, and above y3 the panel resets.
	/// </summary>
	public float y0;
	public float y1;
	public float y2;
	public float y3;
	/// <summary>
	/// Base scale saved in Awake before it is zeroed; TitleUp and Swing scale from these values.
	/// </summary>
	public float width;
	public float height;
	
	public bool  swingFlag;
	public bool  titleUpFlag;


	public  void  Awake  () {

		y0 = -600;
		y1 = 0;
		y2 = 120;
		y3 = 600;
		speed1 = 1400;
		speed2 = 80;

		// Must be read before the two writes below zero the scale, or the base size would be lost.
		width 	= this.transform.localScale.x;
		height 	= this.transform.localScale.y;


		this.transform.localPosition  = new Vector3 (
			this.transform.localPosition.x,
			y0,
			this.transform.localPosition.z);

		// With x and y both at zero the panel is invisible until TitleUp restores width and
		// height.
		this.transform.localScale  = new Vector3 (
			0,
			this.transform.localScale.y,
			this.transform.localScale.z);

		this.transform.localScale  = new Vector3 (
			this.transform.localScale.x,
			0,
			this.transform.localScale.z);
	}


	public  void  Update  () {
		if(titleUpFlag == true){

			if(swingFlag == false){
				StartCoroutine(Swing());
			}

			// Each step can overshoot a boundary, so the next frame's position picks the band. At
			// speed1 1400 the 600 units from -600 to 0 take about 0.43 s, or about 23 units per
			// frame at 60 fps.
			if( this.transform.localPosition.y <= y1 ){
				float yn = this.transform.localPosition.y + (Time.deltaTime*speed1);

				this.transform.localPosition  = new Vector3 (
					this.transform.localPosition.x,
					yn,
					this.transform.localPosition.z);
			
			}else if( this.transform.localPosition.y > y1 && this.transform.localPosition.y <= y2){
				// At speed2 80, the 120-unit slow stretch lasts 1.5 s.
				float yn = this.transform.localPosition.y + (Time.deltaTime*speed2);

				this.transform.localPosition  = new Vector3 (
					this.transform.localPosition.x,
					yn,
					this.transform.localPosition.z);

			}else if( this.transform.localPosition.y > y2 && this.transform.localPosition.y <= y3){
				float yn = this.transform.localPosition.y + (Time.deltaTime*speed1);

				this.transform.localPosition  = new Vector3 (
					this.transform.localPosition.x,
					yn,
					this.transform.localPosition.z);

			}else if( this.transform.localPosition.y > y3 ){
				// Clearing titleUpFlag stops all motion in Update. StopAllCoroutines can end a
				// Swing before it clears swingFlag, so the flag is reset by hand below.
				titleUpFlag = false;
				StopAllCoroutines();

				this.transform.localPosition  = new Vector3 (
					this.transform.localPosition.x,
					y0,
					this.transform.localPosition.z);

				this.transform.localScale  = new Vector3 (
					0,
					this.transform.localScale.y,
					this.transform.localScale.z);
				
				this.transform.localScale  = new Vector3 (
					this.transform.localScale.x,
					0,
					this.transform.localScale.z);

				swingFlag = false;
			}
			
		}
	}


	/// <summary>
	/// Four 0.2 s steps stretch x and squash y to 1.02/0.98, then 1.04/0.96, then 1.02/0.98, and
	/// end at the base scale. The whole pulse takes 0.8 s.
	/// </summary>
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


	public IEnumerator TitleUp(){
		yield return new WaitForSeconds(1.0f);
		AudioSource audioSource = GetComponent<AudioSource> ();
		audioSource.Play ();
		this.transform.localScale  = new Vector3 (
			width,
			this.transform.localScale.y,
			this.transform.localScale.z);

		this.transform.localScale  = new Vector3 (
			this.transform.localScale.x,
			height,
			this.transform.localScale.z);
		// Set last, so Update starts moving the panel only after the scale is restored.
		titleUpFlag = true;
	}


}
