/*
 * Places this character at a fixed local spot when it wakes, removes it once the effect manager's
 * sceneSub reaches 28, and can release a timed burst of starCoin copies. The coin burst is a
 * coroutine, so it only runs when handed to StartCoroutine. Update looks the manager up by name,
 * so an EffectManager object with that component must exist while this is active.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class grandma : MonoBehaviour
{
	public GameObject starCoin;
	public virtual void Awake () {
		// Transform.localPosition returns a Vector3 copy, so each axis is changed on the copy and
		// written back. The result is always local position (5, 0, -1), wherever the object was
		// placed.
		Vector3 localPositionRef = this.transform.localPosition;
		localPositionRef.x = 5;
		this.transform.localPosition = localPositionRef;
		
		localPositionRef = this.transform.localPosition;
		localPositionRef.y = 0;
		this.transform.localPosition = localPositionRef;
		
		localPositionRef = this.transform.localPosition;
		localPositionRef.z = -1;
		this.transform.localPosition = localPositionRef;
	}
	
	public virtual void Update () {
		// Looked up by name every frame; without an EffectManager object carrying this component,
		// reading sceneSub below fails with a null reference.
		effectManager effectManager = (effectManager)GameObject.Find("EffectManager").GetComponent(typeof(effectManager));
		
		//おばあさん削除
		if (effectManager.sceneSub == 28) {
			Destroy(this.gameObject);
		}
	}
	
	/// <summary>
	/// Spawns 21 starCoin copies, one per 0.02 s wait, so the burst lasts at least about 0.42 s.
	/// Each wait ends on a frame, so it runs longer at low frame rates. Every copy appears at the
	/// fixed point (5, 0, -1.1), which is 0.1 off this object's z of -1, and takes this object's
	/// rotation.
	/// </summary>
	public virtual IEnumerator GiveDoscoin20 () {
		Vector3 selfPosition = new Vector3(5, 0, -1.1f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
		Instantiate(starCoin, selfPosition, this.transform.rotation);
		yield return new WaitForSeconds(0.02f);
	}
}
