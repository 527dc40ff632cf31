using UnityEngine;
using System.Collections;

[System.Serializable]
public class grandma : MonoBehaviour
{
	public GameObject starCoin;
	public virtual void Awake () {
		float positionX = 5;
		Transform transformRef = this.transform;
		Vector3 localPositionRef = transformRef.localPosition;
		localPositionRef.x = positionX;
		this.transform.localPosition = localPositionRef;
		
		float positionY = 0;
		transformRef = this.transform;
		localPositionRef = transformRef.localPosition;
		localPositionRef.y = positionY;
		this.transform.localPosition = localPositionRef;
		
		int positionZ = -1;
		transformRef = this.transform;
		localPositionRef = transformRef.localPosition;
		localPositionRef.z = positionZ;
		this.transform.localPosition = localPositionRef;
	}
	
	public virtual void Update () {
		effectManager effectManager = (effectManager)GameObject.Find("EffectManager").GetComponent(typeof(effectManager));
		
		//おばあさん削除
		if (effectManager.sceneSub == 28) {
			Destroy(this.gameObject);
		}
	}
	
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
