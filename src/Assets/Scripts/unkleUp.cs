/*
 * Starts hidden at zero scale. If gameScene is 18 at Awake, Effect1 moves it to (-4, -1.5),
 * restores its recorded scale and fades its sprite in from transparent. Update destroys it once
 * the scene leaves 18 or sceneSub reaches 10.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class unkleUp : MonoBehaviour
{
	public float width;
	public float height;
	public float scale1;
	public float scale2;
	public float scale3;
	
	public bool swingFlag;
	public bool effectFlag1;
	public bool effectFlag2;
	
	
	
	void Awake (){
		// Recorded before the scale is zeroed below, so Effect1 can restore the size the object
		// was placed with.
		width=transform.localScale.x;
		height=transform.localScale.y;
		gameMain script;
		transform.localPosition=new Vector3(0,transform.localPosition.y,transform.localPosition.z);
		transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y,-9.1f);
		transform.localScale=new Vector3(0,transform.localScale.y,transform.localScale.z);
		transform.localScale=new Vector3(transform.localScale.x,0,transform.localScale.z);
		script = GameObject.Find("Main Camera").GetComponent<gameMain>();
		// In any other scene it stays at zero scale, and Update destroys it on its first frame.
		if(script.gameScene==18)StartCoroutine(Effect1());

	}
	
	void Update (){
		gameMain script;
		effectManager script2;
		
		// Both objects are found by name every frame and must exist.
		script	=GameObject.Find("Main Camera").GetComponent<gameMain>();
		script2	=GameObject.Find("EffectManager").GetComponent<effectManager>();
		
		if(script.gameScene==18){
			if(script2.sceneSub==10)Destroy(this.gameObject);
		}else{
			Destroy(this.gameObject);
		}
		
	}
	
	public IEnumerator Effect1 (){
		effectFlag1=true;
		transform.localPosition=new Vector3(-4,transform.localPosition.y,transform.localPosition.z);
		transform.localPosition=new Vector3(transform.localPosition.x,-1.5f,transform.localPosition.z);
		transform.localScale=new Vector3(width,transform.localScale.y,transform.localScale.z);
		transform.localScale=new Vector3(transform.localScale.x,height,transform.localScale.z);
		
		effectFlag1=false;
		
		// The alpha climbs in 0.1 steps from 0 to 0.7. There is a 1 s hold, then three 0.5 s
		// steps, then three 0.2 s steps. It reaches 0.7 after 3.1 s and stays there.
		Color color=GetComponent<SpriteRenderer>().color;
		// The sprite is fully transparent right after its scale is restored, so nothing shows
		// until the fade begins.
		color.a=0;
		GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(1);
		color=GetComponent<SpriteRenderer>().color;
		color.a=0.1f;
		GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.5f);
		color=GetComponent<SpriteRenderer>().color;
		color.a=0.2f;
		GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.5f);
		color=GetComponent<SpriteRenderer>().color;
		color.a=0.3f;
		GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.5f);
		color=GetComponent<SpriteRenderer>().color;
		color.a=0.4f;
		GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.2f);
		color=GetComponent<SpriteRenderer>().color;
		color.a=0.5f;
		GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.2f);
		color=GetComponent<SpriteRenderer>().color;
		color.a=0.6f;
		GetComponent<SpriteRenderer>().color=color;
		yield return new WaitForSeconds(0.2f);
		color=GetComponent<SpriteRenderer>().color;
		color.a=0.7f;
		GetComponent<SpriteRenderer>().color=color;
	}
	
}
