/*
 * A projectile that uses ShadowP1's charaPower1 as its mass and force scale, and pushes toward
 * ShadowP2. It is removed after 0.2 s, 0.05 s after touching Shadow2, or on entering an Out
 * trigger.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class chopS1 : MonoBehaviour {
	
	public float charaPower;
	public float chopPower;
	private float chopPowerRate = 12;
	public Vector2 p2Direction;
	public GameObject parent;

	public virtual void Awake () {
		Destroy(gameObject, 0.2f);
		// Parameters are read at once in Awake, so force applies from the first physics step.
		GetParameters ();
	}

	public virtual void FixedUpdate () {
		GetComponent<Rigidbody2D>().AddForce(p2Direction*chopPower, ForceMode2D.Force);
	}

	public virtual void GetParameters () {
		shadow1 shadow = (shadow1)GameObject.Find("ShadowP1").GetComponent(typeof(shadow1));
		charaPower = shadow.charaPower1;
		// Force is charaPower × 12 on a mass of charaPower, so acceleration stays 12. For example,
		// charaPower 2 gives a force of 24 on a mass of 2.
		chopPower = charaPower * chopPowerRate;
		GetComponent<Rigidbody2D>().mass = charaPower;
		GameObject p2 =GameObject.Find("ShadowP2");
		Vector3 p2Vector = p2.transform.localPosition - transform.localPosition;
		float p2Distance = p2Vector.magnitude;
		p2Direction = p2Vector / p2Distance; 
	}

	public virtual IEnumerator OnCollisionEnter2D (Collision2D col) {
		if(col.gameObject.tag == "Shadow2"){
			yield return new WaitForSeconds (0.05f);
			Destroy(gameObject);
		}
	}

	public virtual void OnTriggerEnter2D (Collider2D col) {
		if(col.tag == "Out")
			Destroy(gameObject);
	}
}
