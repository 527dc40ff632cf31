/*
 * Plays the attached sound on click, then after 0.2 seconds asks the main camera's gameMain to run
 * ChangeFashion when its gameScene is 17.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

[System.Serializable]
public class noButton : MonoBehaviour
{
	public virtual void Start ()
	{
		
	}

	public virtual void Update ()
	{
	}

	public virtual void OnClickButton ()
	{
		AudioSource audioSource =  
		GetComponent<AudioSource> (); 
		audioSource.Play ();

		StartCoroutine (ChangeScene ());
	}

	public virtual IEnumerator ChangeScene ()
	{
		// The camera lookup runs before the wait, so gameMain must already exist at click time.
		gameMain gameMain =
		(gameMain) GameObject.Find ("Main Camera").GetComponent (typeof(gameMain));

		yield return new WaitForSeconds (0.2f); 
		if (gameMain.gameScene == 14) {

		} else if (gameMain.gameScene == 17) {
			
			StartCoroutine(gameMain.ChangeFashion());

		}
	}
}
