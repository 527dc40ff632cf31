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
		float _22161_29=x2;Vector3 _22161_30=transform.localPosition;float _22161_30_2=_22161_30.x=_22161_29;Vector3 _22161_31;transform.localPosition=_22161_31=_22161_30;
float _22161_50=y2;Vector3 _22161_51=transform.localPosition;float _22161_51_2=_22161_51.y=_22161_50;Vector3 _22161_52;transform.localPosition=_22161_52=_22161_51;
	}
	public virtual void Update () {
		gameMain gameMain=((gameMain)(mainCamera.GetComponent(((System.Type)(typeof(gameMain)))))) as gameMain;
		if(gameMain.gameScene==4) {
			if(!(swingFlag)) StartCoroutine_Auto(Swing());
			var _30=0;Vector3 _22161_84=transform.localPosition;float _22161_84_2=_22161_84.z=_30;Vector3 _22161_90;transform.localPosition=_22161_90=_22161_84;
			if((transform.localPosition.x)<(x1)) {
				var _40=x1;Vector3 _22161_100=transform.localPosition;float _22161_100_2=_22161_100.x=_40;Vector3 _22161_106;transform.localPosition=_22161_106=_22161_100;
var _44=y1;Vector3 _22161_116=transform.localPosition;float _22161_116_2=_22161_116.y=_44;Vector3 _22161_122;transform.localPosition=_22161_122=_22161_116;
			} else if((transform.localPosition.x)>(x1)) {
				var _48=transform.localPosition.x-(Time.deltaTime)*speedIn*Mathf.Abs(x2-x1);Vector3 _22161_144=transform.localPosition;float _22161_144_2=_22161_144.x=_48;Vector3 _22161_150;transform.localPosition=_22161_150=_22161_144;
var _50=transform.localPosition.y-(Time.deltaTime)*speedIn*Mathf.Abs(y2-y1);Vector3 _22161_172=transform.localPosition;float _22161_172_2=_22161_172.y=_50;Vector3 _22161_178;transform.localPosition=_22161_178=_22161_172;
			}
		} else if((transform.localPosition.x)>=(x2)) {
			var _52=0;Vector3 _22161_185=transform.localScale;float _22161_185_2=_22161_185.x=_52;Vector3 _22161_191;transform.localScale=_22161_191=_22161_185;
var _53=0;Vector3 _22161_192=transform.localScale;float _22161_192_2=_22161_192.y=_53;Vector3 _22161_198;transform.localScale=_22161_198=_22161_192;
var _54=x2;Vector3 _22161_207=transform.localPosition;float _22161_207_2=_22161_207.x=_54;Vector3 _22161_213;transform.localPosition=_22161_213=_22161_207;
var _56=y2;Vector3 _22161_221=transform.localPosition;float _22161_221_2=_22161_221.y=_56;Vector3 _22161_227;transform.localPosition=_22161_227=_22161_221;
			swingFlag=false;
		} else if((transform.localPosition.x)<(x2)) {
			var _60=transform.localPosition.x+(Time.deltaTime)*speedOut*Mathf.Abs(x2-x1);Vector3 _22161_238=transform.localPosition;float _22161_238_2=_22161_238.x=_60;Vector3 _22161_244;transform.localPosition=_22161_244=_22161_238;
		}
	}
	public virtual IEnumerator Swing () {
		swingFlag=true;
		float _22161_267=width*(1.02f);Vector3 _22161_268=transform.localScale;float _22161_268_2=_22161_268.x=_22161_267;Vector3 _22161_274;transform.localScale=_22161_274=_22161_268;
float _22161_271=height*0.98f;Vector3 _22161_279=transform.localScale;float _22161_279_2=_22161_279.y=_22161_271;Vector3 _22161_285;transform.localScale=_22161_285=_22161_279;
		yield return new WaitForSeconds(0.2f);
		float _22161_291=width*(1.04f);Vector3 _22161_292=transform.localScale;float _22161_292_2=_22161_292.x=_22161_291;Vector3 _22161_298;transform.localScale=_22161_298=_22161_292;
float _22161_295=height*0.96f;Vector3 _22161_303=transform.localScale;float _22161_303_2=_22161_303.y=_22161_295;Vector3 _22161_309;transform.localScale=_22161_309=_22161_303;
		yield return new WaitForSeconds(0.2f);
		float _22161_315=width*(1.02f);Vector3 _22161_316=transform.localScale;float _22161_316_2=_22161_316.x=_22161_315;Vector3 _22161_322;transform.localScale=_22161_322=_22161_316;
float _22161_319=height*0.98f;Vector3 _22161_327=transform.localScale;float _22161_327_2=_22161_327.y=_22161_319;Vector3 _22161_333;transform.localScale=_22161_333=_22161_327;
		yield return new WaitForSeconds(0.2f);
		float _22161_339=width*(1f);Vector3 _22161_340=transform.localScale;float _22161_340_2=_22161_340.x=_22161_339;Vector3 _22161_346;transform.localScale=_22161_346=_22161_340;
float _22161_343=height*(1f);Vector3 _22161_351=transform.localScale;float _22161_351_2=_22161_351.y=_22161_343;Vector3 _22161_357;transform.localScale=_22161_357=_22161_351;
		yield return new WaitForSeconds(0.2f);
		swingFlag=false;
	}
}
