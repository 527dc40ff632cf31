/*
 * Handles a button press that plays the attached click sound, sets omakeFlag on the gameMain found
 * on the "Main Camera" object, and runs a shake animation before calling KingAppear on that same
 * gameMain. buttonFlag stays true while the shake runs, so a second press during it neither
 * restarts the shake nor sets the flag again, though the sound still plays on every press.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class kingAppearButton : MonoBehaviour {
	public bool buttonFlag;
	public GameObject mainCamera;

	public virtual void Start () {
	}

	public virtual void OnClickButton () {
		AudioSource clickSound = GetComponent<AudioSource>();
		clickSound.Play();
		// Looked up by object name on each click; the mainCamera field is not used for this.
		gameMain main = GameObject.Find("Main Camera").GetComponent<gameMain>();
		if (!buttonFlag) {
			main.omakeFlag = true;
			StartCoroutine(ChangeScene());
		}
	}

	public virtual IEnumerator ChangeScene () {
		buttonFlag = true;
		yield return new WaitForSeconds(0.05f);
		// Shakes left and right with widths 3, 2 and 1, two swings each, 0.1 s per step, then
		// settles at x = 0 with y and z unchanged. With the first 0.05 s wait, KingAppear runs
		// about 1.35 s after the press.
		var targetPos = transform.localPosition;
		targetPos.x = -3;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = 3;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = -3;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = 3;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = -2;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = 2;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = -2;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = 2;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = -1;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = 1;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = -1;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = 1;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		targetPos.x = 0;
		transform.localPosition = targetPos;
		yield return new WaitForSeconds(0.1f);
		// Runs only after the shake has settled, and the button is re-armed right after.
		GameObject.Find("Main Camera").GetComponent<gameMain>().KingAppear();
		buttonFlag = false;
	}
}
