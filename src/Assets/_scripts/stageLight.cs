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
			if(!inFlag)In();
		}else {
			if(!outFlag)StartCoroutine(Out());
		}
	}
	
	public virtual void In ()
	{
		inFlag=true;
		outFlag=false;
		StopAllCoroutines();
		
		//透明度1で見えるようにしておく
		var temp_0 = 1;
		var tempColor = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float tempColorVal;
		tempColor.a=tempColorVal = temp_0;
		Color __SpriteRenderer_color;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=__SpriteRenderer_color = tempColor;
		
		//最大表示サイズにセット
		transform.localScale=new Vector3(17.8f,(float)20,(float)1);
		((Renderer)((SpriteRenderer)GetComponent(typeof(SpriteRenderer)))).enabled=true;
	}
	
	public virtual IEnumerator Out ()
	{
		outFlag=true;
		inFlag=false;
		var temp_1 = 0.8f;
		var tempColor_1 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float tempColorVal_1;
		tempColor_1.a=tempColorVal_1 = temp_1;
		Color __SpriteRenderer_color_1;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=__SpriteRenderer_color_1 = tempColor_1;
		yield return new WaitForSeconds(0.04f);
		var temp_2 = 0.6f;
		var tempColor_2 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float tempColorVal_2;
		tempColor_2.a=tempColorVal_2 = temp_2;
		Color __SpriteRenderer_color_2;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=__SpriteRenderer_color_2 = tempColor_2;
		yield return new WaitForSeconds(0.04f);
		var temp_3 = 0.4f;
		var tempColor_3 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float tempColorVal_3;
		tempColor_3.a=tempColorVal_3 = temp_3;
		Color __SpriteRenderer_color_3;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=__SpriteRenderer_color_3 = tempColor_3;
		yield return new WaitForSeconds(0.04f);
		var temp_4 = 0.2f;
		var tempColor_4 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float tempColorVal_4;
		tempColor_4.a=tempColorVal_4 = temp_4;
		Color __SpriteRenderer_color_4;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=__SpriteRenderer_color_4 = tempColor_4;
		yield return new WaitForSeconds(0.04f);
		var temp_5 = 0;
		var tempColor_5 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float tempColorVal_5;
		tempColor_5.a=tempColorVal_5 = temp_5;
		Color __SpriteRenderer_color_5;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color=__SpriteRenderer_color_5 = tempColor_5;
		yield return new WaitForSeconds(0.04f);
		//透明度が0になった=輝度が消えた状態=Hideに等しいので、透明度が0になったあとスケールを0にする
		transform.localScale=new Vector3((float)0,(float)0,(float)0);
		((Renderer)((SpriteRenderer)GetComponent(typeof(SpriteRenderer)))).enabled=false;
	}
}
