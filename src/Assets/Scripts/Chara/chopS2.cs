/*
 * A projectile that uses ShadowP2's charaPower2 as its mass and force scale, and pushes toward
 * ShadowP1. It is removed after 0.2 s, 0.05 s after touching Shadow1, or on entering an Out
 * trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class chopS2 : MonoBehaviour {
	
	public float charaPower;
	public float chopPower;
	private float chopPowerRate = 12;
	public Vector2 p1Direction;

	public virtual void Awake () {
		Destroy(gameObject, 0.2f);
		// Parameters are read at once in Awake, so force applies from the first physics step.
		GetParameters ();
	}

	public virtual void FixedUpdate () {
		GetComponent<Rigidbody2D>().AddForce(p1Direction*chopPower, ForceMode2D.Force);
	}

	public virtual void GetParameters () {
		shadow2 shadow = (shadow2)GameObject.Find("ShadowP2").GetComponent(typeof(shadow2));
		charaPower = shadow.charaPower2;
		// Force is charaPower × 12 on a mass of charaPower, so acceleration stays 12. For example,
		// charaPower 2 gives a force of 24 on a mass of 2.
		chopPower = charaPower * chopPowerRate;
		GetComponent<Rigidbody2D>().mass = charaPower;
		GameObject p1 =GameObject.Find("ShadowP1");
		Vector3 p1Vector = p1.transform.localPosition - transform.localPosition;
		float p1Distance = p1Vector.magnitude;
		p1Direction = p1Vector / p1Distance; 
	}

	public virtual IEnumerator OnCollisionEnter2D (Collision2D col) {
		if(col.gameObject.tag == "Shadow1"){
			yield return new WaitForSeconds (0.05f);
			Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter2D (Collider2D col) {
		if(col.tag == "Out")
			Destroy(gameObject);
	}
}
