/*
 * In sets inFlag and gives this object one impulse of 5 along the unit vector toward a random
 * point up to 1.5 units off Dohyou's local position on each axis. Touching an object tagged
 * Shadow1 starts Get while getFlag is unset.
 */
using System.Collections;
using UnityEngine;

public partial class nabePower : MonoBehaviour {
	public virtual IEnumerator In () {
		inFlag=true;
		var inPower=5;GameObject dohyou=GameObject.Find("Dohyou");
		var inVector=dohyou.transform.localPosition+new Vector3(Random.Range(-1.5f,1.5f),Random.Range(-1.5f,1.5f),0)-transform.localPosition;
		float inDistance=inVector.magnitude;
		var inDirection=(inVector/inDistance);
		GetComponent<Rigidbody2D>().AddForce(inDirection*inPower,ForceMode2D.Impulse);
		yield break;
	}
	public virtual void OnCollisionEnter2D (Collision2D col) {
		if(col.gameObject.tag=="Shadow1" && !getFlag) StartCoroutine_Auto(Get());
	}
}
