/*
 * Tints its sprite and sets a fixed local position on Awake. Each frame it has a 1-in-100 chance
 * to spawn a heart, and it destroys itself once gameScene is not 9.
 */
using UnityEngine;

[System.Serializable]
public class unkle : MonoBehaviour
{
	public int random100;
	
	public GameObject heart;
	
	void Awake (){
		GetComponent<SpriteRenderer>().color=new Color(0.95f, 0.8f, 0.8f);
		
		transform.localPosition=new Vector3(4.7f,transform.localPosition.y,transform.localPosition.z);
		transform.localPosition=new Vector3(transform.localPosition.x,3.2f,transform.localPosition.z);
		transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y,-1);
	}

	void Update (){
		// With int arguments the upper bound is excluded, so the values run from 1 to 100.
		random100 =Random.Range(1,101);
		if(random100==1)Heart();
		gameMain script;
		script = GameObject.Find("Main Camera").GetComponent<gameMain>();
		
		if(script.gameScene!=9)Destroy(this.gameObject);
	}
	
	public void Heart (){
		Quaternion q;
		q=GameObject.Find("Main Camera").transform.localRotation;
		Instantiate(heart, transform.localPosition, q);
	}
}
