/*
 * Drives a speech box that pops open, pulses gently while shown, and snaps shut, using localScale
 * and the y of localPosition as its visual state. Start records the editor scale as the full size
 * and hides the box. While gameMain.gameScene is 18, Update starts Close whenever sceneSubTemp and
 * sceneSub differ and loops Swing while idle; outside that scene it keeps the box hidden at y2.
 * Open and Close claim openFlag or closeFlag along with swingStopFlag, Swing checks them between
 * steps, and only the end of Open clears all three.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class grandmaTalkBox : MonoBehaviour
{
	/// <summary>
	/// width and height hold the full-size scale captured in Start, and every animation step scales
	/// from them, so the editor localScale sets the size the box grows to.
	/// </summary>
	public float width;
	public float height;
	/// <summary>
	/// y1 is the shown height and y2 the parked height far below; Start overwrites both with 160
	/// and -800, so inspector values have no effect.
	/// </summary>
	public float y1;
	public float y2;
	public bool swingStopFlag;
	public bool openFlag;
	public bool closeFlag;
	public GameObject mainCamera;
	public GameObject effManager;
	
	public virtual void Start () {
		y1 = 160;
		y2 = -800;
		
		float positionY = y1;
		Vector3 localPositionRef = this.transform.localPosition;
		localPositionRef.y = positionY;
		this.transform.localPosition = localPositionRef;
		
		// Captured before Initialize zeroes the scale; if the order were reversed, both would
		// record 0 and the box would never become visible.
		width = this.transform.localScale.x;
		height = this.transform.localScale.y;
		
		//初期化
		Initialize();
	}
	
	public virtual void Initialize () {
		//スケール初期化
		float scaleX = 0;
		Vector3 localScaleRef = this.transform.localScale;
		localScaleRef.x = scaleX;
		this.transform.localScale = localScaleRef;
		
		float scaleY = 0;
		localScaleRef = this.transform.localScale;
		localScaleRef.y = scaleY;
		this.transform.localScale = localScaleRef;
		
		//フラグ初期化
		swingStopFlag = true;
		openFlag = false;
		closeFlag = false;
	}
	
	public virtual void Update () {
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		effectManager effectManager = (effectManager)effManager.GetComponent(typeof(effectManager));
		
		if (gameMain.gameScene == 18) {
			
			//閉じる
			if (effectManager.sceneSubTemp != effectManager.sceneSub) {
				StartCoroutine(Close());
			}
			//揺らす
			if (!swingStopFlag && !openFlag && !closeFlag) {
				StartCoroutine(Swing());
			}
			
		}else{
			
			//初期化
			float positionY = y2;
			// Outside scene 18 the box is forced hidden every frame. closeFlag is not cleared
			// here, so after a Close the box does not swing again until an Open finishes.
			Vector3 localPositionRef = this.transform.localPosition;
			localPositionRef.y = positionY;
			this.transform.localPosition = localPositionRef;
			
			float scaleX = 0;
			Vector3 localScaleRef = this.transform.localScale;
			localScaleRef.x = scaleX;
			this.transform.localScale = localScaleRef;
			
			float scaleY = 0;
			localScaleRef = this.transform.localScale;
			localScaleRef.y = scaleY;
			this.transform.localScale = localScaleRef;
			swingStopFlag = false;
		}
	}
	
	/// <summary>
	/// One pulse of about 0.25 s: the scale goes to 1.01, 1.02, 1.01 and then 1.00 of the stored
	/// size, so a width of 400 gives 404, 408, 404, 400. A step is skipped once Open or Close has
	/// started, so the pulse never overwrites their scaling.
	/// </summary>
	public virtual IEnumerator Swing () {
		swingStopFlag = true;
		
		yield return new WaitForSeconds(0.05f);
		if (!openFlag && !closeFlag) {
			
			float scaleX = width * 1.01f;
			Transform transformRef = this.transform;
			Vector3 localScaleRef = transformRef.localScale;
			localScaleRef.x = scaleX;
			this.transform.localScale = localScaleRef;
			
			float scaleY = height * 1.01f;
			transformRef = this.transform;
			localScaleRef = transformRef.localScale;
			localScaleRef.y = scaleY;
			this.transform.localScale = localScaleRef;
		}
		
		yield return new WaitForSeconds(0.05f);
		if (!openFlag && !closeFlag) {
			float scaleX = width * 1.02f;
			Transform transformRef = this.transform;
			Vector3 localScaleRef = transformRef.localScale;
			localScaleRef.x = scaleX;
			this.transform.localScale = localScaleRef;
			
			float scaleY = height * 1.02f;
			transformRef = this.transform;
			localScaleRef = transformRef.localScale;
			localScaleRef.y = scaleY;
			this.transform.localScale = localScaleRef;
		}
		
		yield return new WaitForSeconds(0.05f);
		if (!openFlag && !closeFlag) {
			float scaleX = width * 1.01f;
			Transform transformRef = this.transform;
			Vector3 localScaleRef = transformRef.localScale;
			localScaleRef.x = scaleX;
			this.transform.localScale = localScaleRef;
			
			float scaleY = height * 1.01f;
			transformRef = this.transform;
			localScaleRef = transformRef.localScale;
			localScaleRef.y = scaleY;
			this.transform.localScale = localScaleRef;
		}
		
		yield return new WaitForSeconds(0.05f);
		if (!openFlag && !closeFlag) {
			float scaleX = width * 1f;
			Transform transformRef = this.transform;
			Vector3 localScaleRef = transformRef.localScale;
			localScaleRef.x = scaleX;
			this.transform.localScale = localScaleRef;
			
			float scaleY = height * 1f;
			transformRef = this.transform;
			localScaleRef = transformRef.localScale;
			localScaleRef.y = scaleY;
			this.transform.localScale = localScaleRef;
		}
		
		yield return new WaitForSeconds(0.05f);
		// Re-arms the loop in Update only if no Open or Close took over. Otherwise the flag stays
		// true, and the coroutine that took over decides when swinging resumes.
		if (!openFlag && !closeFlag) {
			swingStopFlag = false;
		}
	}
	
	/// <summary>
	/// Fills GrandmaTalkText using the effect manager's talkID before the box moves or grows. It
	/// then waits 0.5 s at y1 and grows from 20% to 100% in 0.02 s steps, so a height of 200 gives
	/// 40, 80, 120, 160, 200. Finally it clears every flag so that Update resumes swinging.
	/// </summary>
	public virtual IEnumerator Open () {
		swingStopFlag = true;
		openFlag = true;
		
		effectManager effectManager = (effectManager)GameObject.Find("EffectManager").GetComponent(typeof(effectManager));
		grandmaTalkText grandmaTalkText = (grandmaTalkText)GameObject.Find("GrandmaTalkText").GetComponent(typeof(grandmaTalkText));
		grandmaTalkText.talkID = effectManager.talkID;
		grandmaTalkText.Talk();
		
		float positionY = y1;
		Vector3 localPositionRef = this.transform.localPosition;
		localPositionRef.y = positionY;
		this.transform.localPosition = localPositionRef;
		
		yield return new WaitForSeconds(0.5f);
		
		float scaleX = width * 0.2f;
		Vector3 localScaleRef = this.transform.localScale;
		localScaleRef.x = scaleX;
		this.transform.localScale = localScaleRef;
		
		float scaleY = height * 0.2f;
		localScaleRef = this.transform.localScale;
		localScaleRef.y = scaleY;
		this.transform.localScale = localScaleRef;
		
		yield return new WaitForSeconds(0.02f);
		
		scaleX = width * 0.4f;
		localScaleRef = this.transform.localScale;
		localScaleRef.x = scaleX;
		this.transform.localScale = localScaleRef;
		
		scaleY = height * 0.4f;
		localScaleRef = this.transform.localScale;
		localScaleRef.y = scaleY;
		this.transform.localScale = localScaleRef;
		
		yield return new WaitForSeconds(0.02f);
		
		scaleX = width * 0.6f;
		localScaleRef = this.transform.localScale;
		localScaleRef.x = scaleX;
		this.transform.localScale = localScaleRef;
		
		scaleY = height * 0.6f;
		localScaleRef = this.transform.localScale;
		localScaleRef.y = scaleY;
		this.transform.localScale = localScaleRef;
		
		yield return new WaitForSeconds(0.02f);
		
		scaleX = width * 0.8f;
		localScaleRef = this.transform.localScale;
		localScaleRef.x = scaleX;
		this.transform.localScale = localScaleRef;
		
		scaleY = height * 0.8f;
		localScaleRef = this.transform.localScale;
		localScaleRef.y = scaleY;
		this.transform.localScale = localScaleRef;
		
		yield return new WaitForSeconds(0.02f);
		
		scaleX = width * 1f;
		localScaleRef = this.transform.localScale;
		localScaleRef.x = scaleX;
		this.transform.localScale = localScaleRef;
		
		scaleY = height * 1f;
		localScaleRef = this.transform.localScale;
		localScaleRef.y = scaleY;
		this.transform.localScale = localScaleRef;
		
		openFlag = false;
		closeFlag = false;
		swingStopFlag = false;
	}
	
	/// <summary>
	/// Holds for 0.05 s, then hides the box at zero scale and parks it at y2. closeFlag and
	/// swingStopFlag stay set, so the box stays still until Open runs.
	/// </summary>
	public virtual IEnumerator Close () {
		swingStopFlag = true;
		closeFlag = true;
		
		yield return new WaitForSeconds(0.05f);
		
		//閉じる
		{
			float scaleX = 0;
			Vector3 localScaleRef = this.transform.localScale;
			localScaleRef.x = scaleX;
			this.transform.localScale = localScaleRef;
			
			float scaleY = 0;
			localScaleRef = this.transform.localScale;
			localScaleRef.y = scaleY;
			this.transform.localScale = localScaleRef;
		}
		//下に移動
		{
			float positionY = y2;
			Vector3 localPositionRef = this.transform.localPosition;
			localPositionRef.y = positionY;
			this.transform.localPosition = localPositionRef;
		}
	}
}
