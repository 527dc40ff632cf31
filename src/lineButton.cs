/*
 * Shows a share button on some screens and, when clicked, builds a share message and opens it as a
 * URL. While the scene condition holds, Update slides it up to y1 at speedIn and pulses its scale
 * through Swing. Otherwise it slides down at speedOut and, once at or below y2, is flattened to
 * zero height and pinned there. OnClickButton plays a sound, starts the FadeWhite fade and fills
 * shareText from charaData according to the scene, and ChangeScene opens the URL 0.05 s later.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class lineButton : MonoBehaviour {
	public float speedIn;
	public float speedOut;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool swingFlag;
	public GameObject mainCamera;
	public string shareText;

	public virtual void Start () {
		y1 = -200;
		y2 = -500;
		speedIn = 400;
		speedOut = 800;
		width = transform.localScale.x;
		height = transform.localScale.y;
		Vector3 pos = transform.localPosition;
		pos.y = y2;
		transform.localPosition = pos;
	}

	public virtual void Update () {
		gameMain main = mainCamera.GetComponent<gameMain>();
		// && binds tighter than ||, so this reads as (scene 6 with modeSelect 1 and matchStatus 1)
		// or scene 1 or scene 14; the same three cases choose the text in OnClickButton.
		if (main.gameScene == 6 && main.modeSelect == 1 && main.matchStatus == 1 || (main.gameScene == 1 || main.gameScene == 14)) {
			if (!swingFlag) StartCoroutine(Swing());
			Vector3 pos = transform.localPosition;
			// Starting at y2 = -500 with speedIn 400, reaching y1 = -200 takes about 0.75 s, and
			// the last frame's overshoot is clamped to y1.
			if (pos.y >= y1) {
				pos.y = y1;
			} else {
				pos.y = pos.y + Time.deltaTime * speedIn;
			}
			transform.localPosition = pos;
		} else if (transform.localPosition.y <= y2) {
			// Zero height hides the button once it is fully off screen; the next Swing brings the
			// height back to the stored value.
			Vector3 scale = transform.localScale;
			scale.y = 0;
			transform.localScale = scale;
			Vector3 pos = transform.localPosition;
			pos.y = y2;
			transform.localPosition = pos;
			swingFlag = false;
		} else {
			Vector3 pos = transform.localPosition;
			pos.y = pos.y - Time.deltaTime * speedOut;
			transform.localPosition = pos;
		}
	}

	public virtual void OnClickButton () {
		AudioSource clickSound = GetComponent<AudioSource>();
		clickSound.Play();
		fade fadeWhite = GameObject.Find("FadeWhite").GetComponent<fade>();
		StartCoroutine(fadeWhite.Fade());
		gameMain main = mainCamera.GetComponent<gameMain>();
		charaData data = mainCamera.GetComponent<charaData>();
		// Both reads run before shareText is built, because its parts come from data.shareText,
		// charaName and shareURL.
		data.ReadShareText();
		data.ReadCharaData();
		// Scenes 6 and 14 share the template that names charaID2's character but use different
		// middle parts, index 2 versus 3, while scene 1 uses index 0 alone. In any other scene
		// shareText keeps its previous value.
		if (main.gameScene == 6 && main.modeSelect == 1 && main.matchStatus == 1) shareText = data.shareText[1] + data.charaName[main.charaID2] + data.shareText[2] + data.shareURL;
		if (main.gameScene == 14) shareText = data.shareText[1] + data.charaName[main.charaID2] + data.shareText[3] + data.shareURL;
		if (main.gameScene == 1) shareText = data.shareText[0] + data.shareURL;
		StartCoroutine(ChangeScene());
	}

	public virtual IEnumerator Swing () {
		swingFlag = true;
		Vector3 scale = transform.localScale;
		scale.x = width * 1.02f;
		scale.y = height * 0.98f;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.2f);
		scale = transform.localScale;
		scale.x = width * 1.04f;
		scale.y = height * 0.96f;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.2f);
		scale = transform.localScale;
		scale.x = width * 1.02f;
		scale.y = height * 0.98f;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.2f);
		scale = transform.localScale;
		scale.x = width * 1f;
		scale.y = height * 1f;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.2f);
		swingFlag = false;
	}

	public virtual IEnumerator ChangeScene () {
		yield return new WaitForSeconds(0.05f);
		// The message is UTF-8 escaped so it can go into the query string. The 0.05 s wait lets
		// the click sound and the fade start before the URL opens.
		Application.OpenURL("http://line.naver.jp/R/msg/text/?" + WWW.EscapeURL("" + shareText, System.Text.Encoding.UTF8)); 
	}
}
