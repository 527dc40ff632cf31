/*
 * Shows a stage light sprite at full size and opacity while game scene 9 is active and fades it
 * out otherwise. It uses the same once-per-transition inFlag and outFlag pattern as the spotlight
 * but does not follow the players.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class stageLight : MonoBehaviour
{
	public float xPositionInitial;
	public float yPositionInitial;
	public bool inFlag;
	public bool outFlag;
	public GameObject mainCamera;

	public virtual void Awake ()
	{
		xPositionInitial=transform.localPosition.x;
		yPositionInitial=transform.localPosition.y;
	}
	
	public virtual void Update ()
	{
		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if(gameMain.gameScene==9){
			// Each flag is cleared by the opposite transition, so In runs once on entering scene 9
			// and Out runs once on leaving it; because both start false, a first frame outside
			// scene 9 also starts Out.
			if(!inFlag)In();
		}else {
			if(!outFlag)StartCoroutine(Out());
		}
	}
	
	public virtual void In ()
	{
		inFlag=true;
		outFlag=false;
		// Cancels a running fade so it cannot zero the scale after the light has been restored.
		StopAllCoroutines();
		
		//透明度1で見えるようにしておく
		var tempColor = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		tempColor.a=1;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=tempColor;
		
		//最大表示サイズにセット
		transform.localScale=new Vector3(17.8f,20,1);
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).enabled=true;
	}
	
	public virtual IEnumerator Out ()
	{
		outFlag=true;
		inFlag=false;
		var tempColor_1 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		tempColor_1.a=0.8f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=tempColor_1;
		yield return new WaitForSeconds(0.04f);
		var tempColor_2 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		tempColor_2.a=0.6f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=tempColor_2;
		yield return new WaitForSeconds(0.04f);
		var tempColor_3 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		tempColor_3.a=0.4f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=tempColor_3;
		yield return new WaitForSeconds(0.04f);
		var tempColor_4 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		tempColor_4.a=0.2f;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=tempColor_4;
		yield return new WaitForSeconds(0.04f);
		var tempColor_5 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		tempColor_5.a=0;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=tempColor_5;
		// After the last 0.04 s wait, about 0.2 s after the fade started, the scale is zeroed and
		// the renderer disabled.
		yield return new WaitForSeconds(0.04f);
		//透明度が0になった=輝度が消えた状態=Hideに等しいので、透明度が0になったあとスケールを0にする
		transform.localScale=new Vector3(0,0,0);
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).enabled=false;
	}
}
