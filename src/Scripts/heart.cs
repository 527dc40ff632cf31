/*
 * Pulls a heart sprite toward a point near the Dohyou object while gameMain.gameScene is 9 or 6,
 * and destroys it in any other scene. Update applies In's force every frame, so the pull keeps
 * accelerating the Rigidbody2D. When Fade runs, it dims the sprite in steps and then destroys it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class heart : MonoBehaviour {

	public float randScale;
	public float scaleX;
	public int inPower;
	public int randX;
	public int randY;

	void Update () {
		// Main Camera is looked up by name on each frame and must carry gameMain.
		gameMain m = (gameMain)GameObject.Find ("Main Camera").GetComponent (typeof(gameMain));

		if (m.gameScene == 9 || m.gameScene == 6) //戦闘中　or 戦闘終了時のシーン
			In ();
		else
			Destroy (this.gameObject);
	}

	public void In(){//土俵に入っていくときの挙動
		GameObject dohyou = GameObject.Find("Dohyou");
		// randX and randY offset the target from the Dohyou's position, so different hearts aim at
		// different spots.
		Vector3 distance = (dohyou.transform.localPosition + new Vector3(randX,randY,0) - transform.localPosition);
		float magnitude = distance.magnitude;
		// Dividing by the length gives a unit vector, so inPower alone sets the force size,
		// whatever the distance.
		Vector3 direction = distance / magnitude;

		GetComponent<Rigidbody2D>().AddForce(direction * inPower);
	}

	/// <summary>
	/// After 0.6 s, alpha goes 0.9, 0.7, 0.5, 0.3, 0.1 in 0.2 s steps; the object is destroyed 1.6
	/// s after the start.
	/// </summary>
	public IEnumerator Fade(){
		yield return new WaitForSeconds(0.6F);
		float alpha = 0.9f;
		Color color2 = GetComponent<SpriteRenderer>().color;
		color2.a = alpha;
		GetComponent<SpriteRenderer>().color = color2;
		yield return new WaitForSeconds(0.2F);

		alpha = 0.7f;
		color2 = GetComponent<SpriteRenderer>().color;
		color2.a = alpha;
		GetComponent<SpriteRenderer>().color = color2;
		yield return new WaitForSeconds(0.2F);

		alpha = 0.5f;
		color2 = GetComponent<SpriteRenderer>().color;
		color2.a = alpha;
		GetComponent<SpriteRenderer>().color = color2;
		yield return new WaitForSeconds(0.2F);

		alpha = 0.3f;
		color2 = GetComponent<SpriteRenderer>().color;
		color2.a = alpha;
		GetComponent<SpriteRenderer>().color = color2;
		yield return new WaitForSeconds(0.2F);

		alpha = 0.1f;
		color2 = GetComponent<SpriteRenderer>().color;
		color2.a = alpha;
		GetComponent<SpriteRenderer>().color = color2;
		yield return new WaitForSeconds(0.2F);

		Destroy (this.gameObject);
	}

}
