/*
 * Runs a collectible sprite. Each frame it sets depth from height and starts the In coroutine
 * while inFlag is false. Get plays the pickup: an impulse toward ShadowP1, an eatTextM spawn, a
 * shrink-and-fade, then a starPersis spawn and self-destruction. getFlag marks that Get has begun.
 */
using System.Collections;
using UnityEngine;
[System.Serializable]
public partial class nabePersis : MonoBehaviour {
	public bool inFlag=false;
	public bool getFlag=false;
	public GameObject starPersis;
	public GameObject eatTextM;
	public virtual void Update () {
		// Depth follows height as z = y/10 - 1. For example, y = 20 gives z = 1 and y = 0 gives z
		// = -1, so lower objects sit at smaller z.
		float z=transform.localPosition.y/10-1;Vector3 position=transform.localPosition;position.z=z;transform.localPosition=position;
		if(!inFlag) StartCoroutine_Auto(In());
	}
	public virtual IEnumerator Get () {
		getFlag=true;
		var outPower=30;GameObject shadow1=GameObject.Find("ShadowP1");
		// The target is 1.5 units above ShadowP1. Dividing by the distance below normalises the
		// vector, so the impulse strength is 30 however far away the target is.
		var outVector=shadow1.transform.localPosition+(Vector3)new Vector2(0,1.5f)-transform.localPosition;
		float outDistance=outVector.magnitude;
		var outDirection=(outVector/outDistance);
		GetComponent<Rigidbody2D>().AddForce(outDirection*outPower,ForceMode2D.Impulse);
		transform.localScale=((Vector3)(new Vector2(1.3f,1.3f)));
		Instantiate(eatTextM,transform.position+new Vector3(0,0,-1),transform.rotation);
		// Each 0.010 s wait resumes on a later frame, so every scale and alpha step stays visible
		// for at least one frame.
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(1.1f,1.1f)));
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.9f,0.9f)));
		Color color=GetComponent<SpriteRenderer>().color;color.a=0.9f;GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.7f,0.7f)));
		color=GetComponent<SpriteRenderer>().color;color.a=0.7f;GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.5f,0.5f)));
		color=GetComponent<SpriteRenderer>().color;color.a=0.5f;GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.3f,0.3f)));
		color=GetComponent<SpriteRenderer>().color;color.a=0.3f;GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.1f,0.1f)));
		color=GetComponent<SpriteRenderer>().color;color.a=0.1f;GetComponent<SpriteRenderer>().color=color;
		// The star spawns one unit lower in z than the item, one wait before the object is
		// destroyed.
		Instantiate(starPersis,transform.position+new Vector3(0,0,-1),transform.rotation);
		yield return new WaitForSeconds(0.010f);
		Destroy(gameObject);
	}
}
