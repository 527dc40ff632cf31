/*
 * Shows the remaining gathering time while gameMain.gameScene is 7: the label drops from y2 to y1
 * and displays gameMain.gatheringTimeLeft. A coroutine lowers that value by one each second with a
 * tick sound. Scene 0 leaves the label untouched, and any other scene slides it back up and then
 * collapses it to zero scale. countDownFlag allows only one pending countdown wait at a time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class gatheringTimeLeft : MonoBehaviour {
	public float speedIn;
	public float speedOut;

	public float x1;
	public float x2;

	public float y1;
	public float y2;

	public float width;
	public float height;

	public bool countDownFlag = false;

	public GameObject mainCamera;

	// Use this for initialization
	public void Start () {
		x1 = 0;
		x2 = 0;

		y1 = -220;
		y2 = 500;

		speedIn = 800;
		speedOut = 1200;

		width = this.transform.localScale.x;
		height = this.transform.localScale.y;

		transform.localPosition = new Vector3(x2, transform.localPosition.y, transform.localPosition.z);
		transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
	}
	
	// Update is called once per frame
	public void Update () {
		gameMain gameMain = mainCamera.GetComponent(typeof(gameMain)) as gameMain;

		// The scale is restored every frame from the size stored in Start, undoing the collapse
		// applied outside this scene.
		if(gameMain.gameScene == 7){
			this.transform.localScale = new Vector3(width, this.transform.localScale.y, this.transform.localScale.z);
			this.transform.localScale = new Vector3(this.transform.localScale.x, height, this.transform.localScale.z);

			Text text = GetComponent("Text") as Text;
			text.text = "あと " + gameMain.gatheringTimeLeft + " びょう";

			if(!countDownFlag) StartCoroutine_Auto(CountDown());

			// Falling 720 units at 800 per second takes 0.9 seconds. On leaving, the 720-unit
			// climb at speedOut (1200 per second) takes 0.6 seconds before the label is hidden.
			if(transform.localPosition.y <= y1){
				transform.localPosition = new Vector3(transform.localPosition.x, y1, transform.localPosition.z);
			}else if(transform.localPosition.y > y1){
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - (Time.deltaTime * speedIn), transform.localPosition.z);
			}
		}else if(gameMain.gameScene == 0){
		}else{
			if(transform.localPosition.y >= y2){
				transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
				transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);

				transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);

			}else if(transform.localPosition.y < y2){
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + (Time.deltaTime * speedOut), transform.localPosition.z);
			}
		}
	}

	public IEnumerator CountDown(){
		gameMain gameMain = mainCamera.GetComponent(typeof(gameMain)) as gameMain;

		countDownFlag = true;
		yield return new WaitForSeconds(1f);

		// The count stops at zero. Once zero is reached, the coroutine only waits and clears the
		// flag, with no sound.
		if(gameMain.gatheringTimeLeft > 0){
			gameMain.gatheringTimeLeft = gameMain.gatheringTimeLeft - 1;
			AudioSource audioSource = this.GetComponent<AudioSource>();
			audioSource.Play();
		}
		countDownFlag = false;
	}
}
