/*
 * Sets inFlag and gives this object one impulse of 5 along the unit vector toward a random point
 * up to 1.5 units off Dohyou's local position on each axis.
 */
using System.Collections;
using UnityEngine;

public partial class nabeCat : MonoBehaviour {
	public virtual IEnumerator In () {
		inFlag = true;
		float inPower = 5;
		GameObject dohyou = GameObject.Find("Dohyou");
		UnityEngine.Vector3 inVector = dohyou.transform.localPosition + new UnityEngine.Vector3(Random.Range(-1.5f, 1.5f), Random.Range(-1.5f, 1.5f), 0) - this.transform.localPosition;
		UnityEngine.Vector3 inDirection = inVector / inVector.magnitude;
		GetComponent<Rigidbody2D>().AddForce(inDirection * inPower, ForceMode2D.Impulse);
		yield break;
	}
}
