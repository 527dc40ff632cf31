using System.Collections;
using UnityEngine;
[System.Serializable]
public partial class nabePersis : MonoBehaviour {
	public bool inFlag=false;
	public bool getFlag=false;
	public GameObject starPersis;
	public GameObject eatTextM;
	public virtual void Update () {
		float z=transform.localPosition.y/10-1;Vector3 _22137_20=transform.localPosition;float _22137_20_2=_22137_20.z=z;Vector3 _22137_26;transform.localPosition=_22137_26=_22137_20;
		if(!(inFlag)) StartCoroutine_Auto(In());
	}
	public virtual IEnumerator Get () {
		getFlag=true;
		var outPower=30;GameObject shadow1=GameObject.Find("ShadowP1");
		var outVector=((shadow1.transform.localPosition+(((Vector3)(new Vector2(0,1.5f)))))-transform.localPosition);
		float outDistance=((float)(outVector.magnitude));
		var outDirection=(outVector/outDistance);
		GetComponent<Rigidbody2D>().AddForce(((Vector2)((outDirection*outPower))),ForceMode2D.Impulse);
		transform.localScale=((Vector3)(new Vector2(1.3f,1.3f)));
		Instantiate(eatTextM,transform.position+new Vector3(0,0,-1),transform.rotation);
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(1.1f,1.1f)));
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.9f,0.9f)));
		float _22137_30=0.9f;Color _22137_31;Color _22137_31_2=_22137_31=((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color;float _22137_31_2_3=_22137_31_2.a=_22137_30;Color _22137_32;((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color=_22137_32=_22137_31_2;
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.7f,0.7f)));
		float _22137_33=0.7f;Color _22137_34;Color _22137_34_2=_22137_34=((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color;float _22137_34_2_4=_22137_34_2.a=_22137_33;Color _22137_35;((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color=_22137_35=_22137_34_2;
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.5f,0.5f)));
		float _22137_36=0.5f;Color _22137_37;Color _22137_37_2=_22137_37=((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color;float _22137_37_2_5=_22137_37_2.a=_22137_36;Color _22137_38;((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color=_22137_38=_22137_37_2;
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.3f,0.3f)));
		float _22137_39=0.3f;Color _22137_40;Color _22137_40_2=_22137_40=((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color;float _22137_40_2_6=_22137_40_2.a=_22137_39;Color _22137_41;((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color=_22137_41=_22137_40_2;
		yield return new WaitForSeconds(0.010f);
		transform.localScale=((Vector3)(new Vector2(0.1f,0.1f)));
		float _22137_42=0.1f;Color _22137_43;Color _22137_43_2=_22137_43=((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color;float _22137_43_2_7=_22137_43_2.a=_22137_42;Color _22137_44;((SpriteRenderer)(GetComponent(((System.Type)(typeof(SpriteRenderer)))))).color=_22137_44=_22137_43_2;
		Instantiate(starPersis,transform.position+new Vector3(0,0,-1),transform.rotation);
		yield return new WaitForSeconds(0.010f);
		Destroy(gameObject);
	}
}
