/*
 * Slides a mute toggle button down into view in a set of menu scenes and up out of view in all
 * others, and flips the shared sound mute setting when clicked. Each frame Update reads gameScene
 * from the gameMain component on mainCamera. OnClickButton writes that component's soundMute and
 * asks it to save. Initialize matches the sprite to the stored value.
 */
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
		// The scale captured here is the full size restored whenever the button is shown; hiding
		// changes only the y scale, setting it to 0.
		width=transform.localScale.x;
		height=transform.localScale.y;
		var tempPosition = transform.localPosition;
		tempPosition.x=x1;
		transform.localPosition=tempPosition;
		tempPosition = transform.localPosition;
		tempPosition.y=y2;
		transform.localPosition=tempPosition;
	}
	
	public virtual void Update ()
	{
		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if(gameMain.gameScene==1 || gameMain.gameScene==4 || gameMain.gameScene==8 || gameMain.gameScene==9 || gameMain.gameScene==10 || gameMain.gameScene==11 || gameMain.gameScene==12 || gameMain.gameScene==14 || gameMain.gameScene==15 || gameMain.gameScene==16 || gameMain.gameScene==17 ){
			var tempScale = transform.localScale;
			tempScale.y=height;
			transform.localScale=tempScale;
			// At or below y1 the button snaps to y1; above it, the button moves down at speedIn
			// per second, so going from 500 to 320 at 800 takes about 0.23 s, and any overshoot on
			// the last frame is snapped back on the next one.
			if(!(transform.localPosition.y>y1)){
				var tempPosition = transform.localPosition;
				tempPosition.y=y1;
				transform.localPosition=tempPosition;
			}else if(!(transform.localPosition.y<=y1)){
				var tempPosition_1 = transform.localPosition;
				tempPosition_1.y=transform.localPosition.y-Time.deltaTime*speedIn;
				transform.localPosition=tempPosition_1;
			}
		}else if(gameMain.gameScene==0){
			var tempScale_1 = transform.localScale;
			tempScale_1.y=height;
			transform.localScale=tempScale_1;
			var tempPosition_2 = transform.localPosition;
			tempPosition_2.y=y1;
			transform.localPosition=tempPosition_2;
		}else{
			// At or above y2 the button is pinned there with zero height, so it vanishes once it
			// has slid up; below y2 it keeps full height and rises at speedOut per second.
			if(!(transform.localPosition.y<y2)){
				var tempScale_2 = transform.localScale;
				tempScale_2.y=0;
				transform.localScale=tempScale_2;
				var tempPosition_3 = transform.localPosition;
				tempPosition_3.y=y2;
				transform.localPosition=tempPosition_3;
			}else if(!(transform.localPosition.y>=y2)){
				var tempScale_3 = transform.localScale;
				tempScale_3.y=height;
				transform.localScale=tempScale_3;
				var tempPosition_4 = transform.localPosition;
				tempPosition_4.y=transform.localPosition.y+Time.deltaTime*speedOut;
				transform.localPosition=tempPosition_4;
			}
		}
	}

	public virtual void OnClickButton ()
	{
		var audioSource = GetComponent<AudioSource>();
		audioSource.Play();
		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		// Only 0 turns muting on; any other stored value is reset to 0, and the new value is saved
		// straight away.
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
