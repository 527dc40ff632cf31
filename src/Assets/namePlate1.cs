/*
 * Slides a name plate in from (1000, 500) to (270, 230) while gameMain's gameScene is 4, and
 * wobbles its scale through Swing. Otherwise it slides the plate back out along x and hides it by
 * zeroing its scale once it is off. mainCamera must point at the object holding gameMain. width
 * and height keep the starting scale so that Swing can restore it.
 */
using System.Collections;
using UnityEngine;
[System.Serializable]
public class namePlate1 : MonoBehaviour {
	public float speedIn=0.0f;
	public float speedOut=0.0f;
	public float x1=0.0f;
	public float x2=0.0f;
	public float y1=0.0f;
	public float y2=0.0f;
	public float width=0.0f;
	public float height=0.0f;
	public bool swingFlag=false;
	public GameObject mainCamera;
	public virtual void Start () {
		x1=270;
		x2=1000;
		y1=230;
		y2=500;
		speedIn=1f;
		speedOut=0.75f;
		width=transform.localScale.x;
		height=transform.localScale.y;
		Vector3 position=transform.localPosition;position.x=x2;transform.localPosition=position;
		position=transform.localPosition;position.y=y2;transform.localPosition=position;
	}
	public virtual void Update () {
		gameMain gameMain=(gameMain)mainCamera.GetComponent(typeof(gameMain));
		if(gameMain.gameScene==4) {
			// Swing clears swingFlag after its 0.8 s run, so this check restarts it and the wobble
			// repeats for as long as the scene is 4.
			if(!swingFlag) StartCoroutine_Auto(Swing());
			Vector3 position=transform.localPosition;position.z=0;transform.localPosition=position;
			if(transform.localPosition.x<x1) {
				position=transform.localPosition;position.x=x1;transform.localPosition=position;
				position=transform.localPosition;position.y=y1;transform.localPosition=position;
			} else if(transform.localPosition.x>x1) {
				// Speed scales with the span, so with speedIn = 1 the plate covers the 730-unit x
				// gap and the 270-unit y gap in about one second. An overshoot past x1 is snapped
				// back on the next frame.
				position=transform.localPosition;position.x-=Time.deltaTime*speedIn*Mathf.Abs(x2-x1);transform.localPosition=position;
				position=transform.localPosition;position.y-=Time.deltaTime*speedIn*Mathf.Abs(y2-y1);transform.localPosition=position;
			}
		} else if(transform.localPosition.x>=x2) {
			// A zero scale hides the plate, and the next Swing rescales it from the stored width
			// and height.
			Vector3 scale=transform.localScale;scale.x=0;transform.localScale=scale;
			scale=transform.localScale;scale.y=0;transform.localScale=scale;
			Vector3 position=transform.localPosition;position.x=x2;transform.localPosition=position;
			position=transform.localPosition;position.y=y2;transform.localPosition=position;
			swingFlag=false;
		} else if(transform.localPosition.x<x2) {
			// The exit runs at 0.75 of the span, about 547.5 units per second, so leaving takes
			// roughly 1.33 s. Only x moves here; y is set by the snap above.
			Vector3 position=transform.localPosition;position.x+=Time.deltaTime*speedOut*Mathf.Abs(x2-x1);transform.localPosition=position;
		}
	}
	public virtual IEnumerator Swing () {
		swingFlag=true;
		Vector3 scale=transform.localScale;scale.x=width*1.02f;transform.localScale=scale;
		scale=transform.localScale;scale.y=height*0.98f;transform.localScale=scale;
		yield return new WaitForSeconds(0.2f);
		scale=transform.localScale;scale.x=width*1.04f;transform.localScale=scale;
		scale=transform.localScale;scale.y=height*0.96f;transform.localScale=scale;
		yield return new WaitForSeconds(0.2f);
		scale=transform.localScale;scale.x=width*1.02f;transform.localScale=scale;
		scale=transform.localScale;scale.y=height*0.98f;transform.localScale=scale;
		yield return new WaitForSeconds(0.2f);
		scale=transform.localScale;scale.x=width*1f;transform.localScale=scale;
		scale=transform.localScale;scale.y=height*1f;transform.localScale=scale;
		yield return new WaitForSeconds(0.2f);
		swingFlag=false;
	}
}
