/*
 * Each frame during game scene 18, this places the object beside one of two shadow characters
 * according to the effect manager's sceneSub step, tilts it at step 7, and destroys it at step 13.
 * In any other scene it destroys itself. All four scene objects are looked up by name on every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class smallLetter : MonoBehaviour
{
	public Vector3 charaOffset1;
	public Vector3 charaOffset2;

	public virtual void Awake ()
	{
		// Offsets are fixed here, so any values set in the Inspector are replaced on wake-up.
		charaOffset1 = new Vector3(-0.75f,0.4f,-2.1f);
		charaOffset2 = new Vector3(0.5f,0.4f,-2.1f);
	}
	
	public virtual void Update ()
	{
		var gm = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		var em = (effectManager)GameObject.Find("EffectManager").GetComponent(typeof(effectManager));
		var ch1 = (shadow1)GameObject.Find("ShadowP1").GetComponent(typeof(shadow1));
		var ch2 = (shadow2)GameObject.Find("ShadowP2").GetComponent(typeof(shadow2));
		if(gm.gameScene==18)
		{
			if(em.sceneSub>=0 && em.sceneSub<=5)
			{
				gameObject.transform.localPosition=ch1.transform.localPosition+charaOffset1;
			}
			else if(em.sceneSub==6)
			{
				gameObject.transform.localPosition=ch2.transform.localPosition+charaOffset2;
			}
			else if(em.sceneSub==7)
			{
				gameObject.transform.localPosition=ch2.transform.localPosition+charaOffset2;
				var tempAngle=gameObject.transform.eulerAngles;
				tempAngle.z=50;
				gameObject.transform.eulerAngles=tempAngle;
			}
			else if(em.sceneSub==13)
			{
				Destroy(gameObject);
			}
		}
		else if(em.sceneSub==20)
		{
			Destroy(gameObject);
		}
		else if(gm.gameScene!=18)
		{
			Destroy(gameObject);
		}
		else
		{
			//最終的な感じ
			gameObject.transform.localPosition=ch2.transform.localPosition+charaOffset2;
		}
	}
}
