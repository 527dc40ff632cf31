using System;
using UnityEngine;
using UnityEngine.UI;


[Serializable]
public class soundButton : MonoBehaviour
{
	public float speedIn;
	public float speedOut;
	public float x1;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public Sprite muteOn;
	public Sprite muteOff;
	public GameObject mainCamera;

	public virtual void Start ()
	{
		x1=450;
		y1=320;
		y2=500;
		speedIn=800;
		speedOut=800;
		width=transform.localScale.x;
		height=transform.localScale.y;
		
		var temp_0 = x1;
		var tempPosition = transform.localPosition;
		float tempPositionVal;
		tempPosition.x=tempPositionVal = temp_0;
		Vector3 _transform_localPosition;
		transform.localPosition=_transform_localPosition = tempPosition;
		var temp_1 = y2;
		tempPosition = transform.localPosition;
		float _tempPositionVal;
		tempPosition.y=_tempPositionVal = temp_1;
		Vector3 __transform_localPosition;
		transform.localPosition=__transform_localPosition = tempPosition;
	}
	
	public virtual void Update ()
	{
		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if(gameMain.gameScene==1 || gameMain.gameScene==4 || gameMain.gameScene==8 || gameMain.gameScene==9 || gameMain.gameScene==10 || gameMain.gameScene==11 || gameMain.gameScene==12 || gameMain.gameScene==14 || gameMain.gameScene==15 || gameMain.gameScene==16 || gameMain.gameScene==17 ){
			var temp_0 = height;
			var tempScale = transform.localScale;
			float tempScaleVal;
			tempScale.y=tempScaleVal = temp_0;
			Vector3 _transform_localScale;
			transform.localScale=_transform_localScale = tempScale;
			if(!(transform.localPosition.y>y1)){
				var temp_1 = y1;
				var tempPosition = transform.localPosition;
				float tempPositionVal;
				tempPosition.y=tempPositionVal = temp_1;
				Vector3 _transform_localPosition;
				transform.localPosition=_transform_localPosition = tempPosition;
			}else if(!(transform.localPosition.y<=y1)){
				var temp_2 = transform.localPosition.y-Time.deltaTime*speedIn;
				var tempPosition_1 = transform.localPosition;
				float tempPositionVal_1;
				tempPosition_1.y=tempPositionVal_1 = temp_2;
				Vector3 _transform_localPosition_1;
				transform.localPosition=_transform_localPosition_1 = tempPosition_1;
			}
		}else if(gameMain.gameScene==0){
			var temp_3 = height;
			var tempScale_1 = transform.localScale;
			float tempScaleVal_1;
			tempScale_1.y=tempScaleVal_1 = temp_3;
			Vector3 _transform_localScale_1;
			transform.localScale=_transform_localScale_1 = tempScale_1;
			var temp_4 = y1;
			var tempPosition_2 = transform.localPosition;
			float tempPositionVal_2;
			tempPosition_2.y=tempPositionVal_2 = temp_4;
			Vector3 _transform_localPosition_2;
			transform.localPosition=_transform_localPosition_2 = tempPosition_2;
		}else{
			if(!(transform.localPosition.y<y2)){
				var temp_5 = 0;
				var tempScale_2 = transform.localScale;
				float tempScaleVal_2;
				tempScale_2.y=tempScaleVal_2 = temp_5;
				Vector3 _transform_localScale_2;
				transform.localScale=_transform_localScale_2 = tempScale_2;
				var temp_6 = y2;
				var tempPosition_3 = transform.localPosition;
				float tempPositionVal_3;
				tempPosition_3.y=tempPositionVal_3 = temp_6;
				Vector3 _transform_localPosition_3;
				transform.localPosition=_transform_localPosition_3 = tempPosition_3;
			}else if(!(transform.localPosition.y>=y2)){
				var temp_7 = height;
				var tempScale_3 = transform.localScale;
				float tempScaleVal_3;
				tempScale_3.y=tempScaleVal_3 = temp_7;
				Vector3 _transform_localScale_3;
				transform.localScale=_transform_localScale_3 = tempScale_3;
				var temp_8 = transform.localPosition.y+Time.deltaTime*speedOut;
				var tempPosition_4 = transform.localPosition;
				float tempPositionVal_4;
				tempPosition_4.y=tempPositionVal_4 = temp_8;
				Vector3 _transform_localPosition_4;
				transform.localPosition=_transform_localPosition_4 = tempPosition_4;
			}
		}
	}

	public virtual void OnClickButton ()
	{
		var audioSource = GetComponent<AudioSource>();
		audioSource.Play();
		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if(gameMain.soundMute==0){
			gameMain.soundMute=1;
			((Image)GetComponent(typeof(Image))).sprite = muteOn;
			gameMain.SaveDataSetting();
		}else{
			gameMain.soundMute=0;
			((Image)GetComponent(typeof(Image))).sprite = muteOff;
			gameMain.SaveDataSetting();
		}
	}
	
	public virtual void Initialize ()
	{
		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if(gameMain.soundMute==1) {
			((Image)GetComponent(typeof(Image))).sprite = muteOn;
		} else {
			((Image)GetComponent(typeof(Image))).sprite = muteOff;
		}
	}
}
