/*
 * Shows a speech box while gameMain's scene is 18. Open loads the line for effectManager.talkID
 * into hiyokoTalkText, places the box by sceneSub and grows it to full size. Swing then pulses it
 * again and again, and Close zeroes it at y2 once sceneSub changes. swingStopFlag blocks new
 * pulses, while openFlag and closeFlag keep a running pulse from overwriting the scale they set.
 */
using UnityEngine;
using System.Collections;
public class hiyokoTalkBox : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		y1 = -20;
		y2 = -800;
		SetPositionY (y1);
		// The editor scale is the full size that every animation scales from, so it must be read
		// before Initialize zeroes it.
		width = transform.localScale.x;
		height = transform.localScale.y;
		Initialize ();
	}

	public void Initialize ()
	{
		SetScale (0, 0);
		// Keeps Update from starting Swing on the empty box until Open finishes.
		swingStopFlag = true;
		openFlag = false;
		closeFlag = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		gameMain gameScript = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		effectManager effScript = (effectManager)effManager.GetComponent (typeof(effectManager));		
		
		if (gameScript.gameScene == 18) {
			if(effScript.sceneSubTemp!=effScript.sceneSub){
				StartCoroutine(Close ());
			}
						
			// Swing sets swingStopFlag itself, so only one pulse runs at a time and the next
			// starts after it ends.
			if(swingStopFlag==false && openFlag==false && closeFlag==false){
				StartCoroutine(Swing ());
			}
		}else{
			SetPositionY (y2);
			SetScale (0, 0);
			swingStopFlag=false;
		}
	}
	
	IEnumerator Swing ()
	{
		swingStopFlag = true;
		yield return new WaitForSeconds (0.05f);
		if (openFlag == false && closeFlag == false) {
			SetScale (width * 1.01f, height * 1.01f);
		}
		yield return new WaitForSeconds (0.05f);
		if (openFlag == false && closeFlag == false) {
			SetScale (width * 1.02f, height * 1.02f);
		}
		yield return new WaitForSeconds (0.05f);
		if (openFlag == false && closeFlag == false) {
			SetScale (width * 1.01f, height * 1.01f);
		}
		yield return new WaitForSeconds (0.05f);
		if (openFlag == false && closeFlag == false) {
			SetScale (width * 1.0f, height * 1.0f);
		}
		yield return new WaitForSeconds (0.05f);
		if (openFlag == false && closeFlag == false) {
			// Stays true if Open or Close began mid-pulse; the end of Open clears it.
			swingStopFlag = false;
		}
	}
	
	public virtual IEnumerator Open(){		
		swingStopFlag = true;
		openFlag = true;
		effectManager effectManager = (effectManager)GameObject.Find ("EffectManager").GetComponent (typeof(effectManager));		
		hiyokoTalkText hiyokoTalkText = (hiyokoTalkText)GameObject.Find ("HiyokoTalkText").GetComponent (typeof(hiyokoTalkText));
		hiyokoTalkText.talkID = effectManager.talkID;
		hiyokoTalkText.Talk();
		
		// sceneSub 2 to 4 puts x at 280, 5 to 28 at 140, and 31 up at 330; 29, 30 and anything
		// below 2 keep the current x.
		if (effectManager.sceneSub >= 2 && effectManager.sceneSub <= 4) {
			SetPositionX (280);
		} else if (effectManager.sceneSub >= 5 && effectManager.sceneSub <= 28) {
			SetPositionX (140);
		} else if (effectManager.sceneSub >= 31) {
			SetPositionX (330);
		} 
		SetPositionY (y1);
		// After a 0.5 s delay the box grows from 0.2 to 1.0 of full size in 0.02 s steps; the
		// flags clear only at full size, so Swing resumes from there.
		yield return new WaitForSeconds (0.5f);
		SetScale (width * 0.2f, height * 0.2f);
		yield return new WaitForSeconds (0.02f);		
		SetScale (width * 0.4f, height * 0.4f);
		yield return new WaitForSeconds (0.02f);		
		SetScale (width * 0.6f, height * 0.6f);
		yield return new WaitForSeconds (0.02f);		
		SetScale (width * 0.8f, height * 0.8f);
		yield return new WaitForSeconds (0.02f);		
		SetScale (width * 1.0f, height * 1.0f);
		openFlag = false;
		closeFlag = false;
		swingStopFlag = false;
	}
	
	public virtual IEnumerator Close ()
	{		
		swingStopFlag = true;
		closeFlag = true;
		yield return new WaitForSeconds (0.05f);
		// closeFlag stays set, so Swing stays off until Open or Initialize clears it.
		SetScale (0, 0);
		SetPositionY (y2);
	}

	void SetScale (float x, float y)
	{
		Vector3 scale = transform.localScale;
		scale.x = x;
		transform.localScale = scale;
		scale = transform.localScale;
		scale.y = y;
		transform.localScale = scale;
	}

	void SetPositionX (float x)
	{
		Vector3 pos = transform.localPosition;
		pos.x = x;
		transform.localPosition = pos;
	}

	void SetPositionY (float y)
	{
		Vector3 pos = transform.localPosition;
		pos.y = y;
		transform.localPosition = pos;
	}

	public GameObject mainCamera;
	public GameObject effManager;
	public float width;
	public float height;	
	public float y1;
	public float y2;
	public bool swingStopFlag;
	public bool openFlag;
	public bool closeFlag;

}
