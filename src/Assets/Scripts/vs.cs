/*
 * Slides this object down from y2 to y1 and wobbles its scale while the gameMain on mainCamera is
 * in scene 4. In any other scene it slides back up and hides by zeroing its scale at y2. Update
 * moves it each frame and restarts Swing whenever swingFlag is clear.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class vs : MonoBehaviour {
	public float speedIn;//移動速度
	public float speedOut;
	public float x1;
	public float x2;
	public float y1;//目的地
	public float y2;
	public float width;
	public float height;
	public bool swingFlag;
	public GameObject mainCamera;

	// Use this for initialization
	public virtual void Start () {
		x1=0;
		x2=0;
		y1=220;
		y2=500;
		speedIn = 600;//移動速度指定
		speedOut=800;
		
		//現在座標とスケール格納（消滅時の座標合わせ用）
		width=transform.localScale.x;
		// The base scale is captured once here. Swing scales relative to it, which also makes the
		// object visible again after Update has zeroed the scale.
		height=transform.localScale.y;
		
		Vector3 pos=transform.localPosition;
		pos.x=x2;
		transform.localPosition=pos;
		
		pos=transform.localPosition;
		pos.y=y2;
		transform.localPosition=pos;
	}
	
	// Update is called once per frame
	public virtual void Update () {
		
		gameMain gameMain = (gameMain) mainCamera.GetComponent(typeof(gameMain));
		
		if(gameMain.gameScene==4){
			// Swing clears swingFlag when it ends, so the next frame starts it again and the
			// wobble loops for all of scene 4.
			if(!(swingFlag)) StartCoroutine_Auto(Swing());
			
			if(transform.localPosition.y<= y1){//移動先に到達
				Vector3 pos = transform.localPosition;
				pos.y = y1;
				transform.localPosition = pos;
			}else if(transform.localPosition.y > y1){//移動先に向かって移動
				// Falls speedIn units per second. At 600, the 280-unit trip from 500 to 220 takes
				// about 0.47 s, and the branch above clamps any overshoot to y1.
				float newY = transform.localPosition.y - Time.deltaTime * speedIn;
				Vector3 pos = transform.localPosition;
				pos.y = newY;
				transform.localPosition = pos;
			}
		}else if(transform.localPosition.y >= y2){
			Vector3 scale = transform.localScale;
			scale.x = 0;
			transform.localScale = scale;
			scale = transform.localScale;
			scale.y = 0;
			transform.localScale = scale;
			Vector3 pos = transform.localPosition;
			pos.y = y2;
			transform.localPosition = pos;
			StopAllCoroutines();
			swingFlag=false;
		}else if(transform.localPosition.y < y2){//一度移動を終えたところから上に移動
			float newY = transform.localPosition.y + Time.deltaTime * speedOut;
			Vector3 pos = transform.localPosition;
			pos.y = newY;
			transform.localPosition = pos;
		}
	}
	
	/// <summary>
	/// Each 0.2 s step widens x and narrows y by the same fraction (2%, 4%, 2%, then 0%). One cycle
	/// takes 0.8 s and ends at the base scale.
	/// </summary>
	public virtual IEnumerator Swing() {
		swingFlag = true;
		Vector3 scale = transform.localScale;
		scale.x = width*1.02f;
		transform.localScale = scale;
		
		scale = transform.localScale;
		scale.y = height*0.98f;
		transform.localScale = scale;
		
		yield return new WaitForSeconds(0.2f);
		
		scale = transform.localScale;
		scale.x = width*1.04f;
		transform.localScale = scale;
		
		scale = transform.localScale;
		scale.y = height*0.96f;
		transform.localScale = scale;
		
		yield return new WaitForSeconds(0.2f);
		
		scale = transform.localScale;
		scale.x = width*1.02f;
		transform.localScale = scale;
		
		scale = transform.localScale;
		scale.y = height*0.98f;
		transform.localScale = scale;
		
		yield return new WaitForSeconds(0.2f);
		
		scale = transform.localScale;
		scale.x = width*1.0f;
		transform.localScale = scale;
		
		scale = transform.localScale;
		scale.y = height*1.0f;
		transform.localScale = scale;
		
		yield return new WaitForSeconds(0.2f);
		swingFlag = false;
	}

	public virtual void Main () {
	}
}
