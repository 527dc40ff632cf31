/*
 * Button that starts the character-change animation on the player-one shadow, head and body
 * objects together. A busy flag blocks further clicks until the animation window has passed.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public class charaChangeButton : MonoBehaviour {

	public float width;
	public float height;

	public GameObject mainCamera;
	/// <summary>
	/// True from the start of CharaChange until 0.75 s later. While it is set, clicks are ignored.
	/// </summary>
	public bool changing;

	// Use this for initialization
	public virtual void Start () {
		width = transform.localScale.x;
		height = transform.localScale.y;
	}

	public virtual void OnClickButton () {
		if (!changing) {
			// The guard stops overlapping runs from starting the three part animations twice.
			StartCoroutine (CharaChange ());
		}
	}

	public virtual IEnumerator CharaChange () {
		changing = true;
		var shadow1 = (shadow1)GameObject.Find ("ShadowP1").GetComponent(typeof(shadow1));
		var head1 = (head1)GameObject.Find ("HeadP1").GetComponent(typeof(head1));
		var body1 = (body1)GameObject.Find ("BodyP1").GetComponent(typeof(body1));
		var gameMain = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		// The three part coroutines run side by side. This coroutine does not wait for them to
		// finish, only for a fixed 0.75 s.
		StartCoroutine (shadow1.CharaChange ());
		StartCoroutine (head1.CharaChange ());
		StartCoroutine (body1.CharaChange ());
		yield return new WaitForSeconds (0.75f);
		changing = false;
	}

}
