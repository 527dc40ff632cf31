/*
 * Start records the designed scale and shrinks the ripple to nothing. Swing then shows it at 60,
 * 90 and 120 percent of that size for 0.1 s each and hides it again; z scale is never changed.
 */
using System.Collections;
using UnityEngine;

//指が下りたところの波紋
[System.Serializable]
public class tapSpot : MonoBehaviour {
	public float width;
	public float height;

	public virtual void Start () {
		width = transform.localScale.x;
		height = transform.localScale.y;
		transform.localScale = new Vector3(0, 0, transform.localScale.z);
	}

	public virtual IEnumerator Swing () {
		transform.localScale = new Vector3(width * 0.6f, height * 0.6f, transform.localScale.z);
		yield return new WaitForSeconds(0.1f);
		transform.localScale = new Vector3(width * 0.9f, height * 0.9f, transform.localScale.z);
		yield return new WaitForSeconds(0.1f);
		transform.localScale = new Vector3(width * 1.2f, height * 1.2f, transform.localScale.z);
		yield return new WaitForSeconds(0.1f);
		transform.localScale = new Vector3(0, 0, transform.localScale.z);
	}
}
