/*
 * Pops this talk-box image open near the P2 character while gameMain reports modeSelect 1 and
 * gameScene 4, and hides it at other times. Update polls those two values every frame and uses the
 * flags to pick a coroutine: Open grows the box in steps, Swing then pulses it over and over, and
 * Close fades and shrinks it. Each coroutine sets its guard flag before its first yield, so the
 * next frame's Update does not start it again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class charaTalkBox : MonoBehaviour {


	/// <summary>
	/// Full size of the box, taken from the authored localScale in Start before it is zeroed. Every
	/// scale step below is a fraction of these values.
	/// </summary>
	public float width;
	public float height;
	public Vector2 posP2a;
	public Vector2 posP2b;
	public float charaTotalScale;
	public bool swingFlag;
	/// <summary>
	/// True only while Open runs. openEndFlag stays true from the end of Open until Close finishes.
	/// </summary>
	public bool openStartFlag;
	public bool openEndFlag;
	/// <summary>
	/// Set when Close starts and cleared only at the end of Open, so outside the scene Close starts
	/// once instead of every frame.
	/// </summary>
	public bool closeFlag;
	public GameObject mainCamera;

	public virtual void Start () {
		width = transform.localScale.x;
		height = transform.localScale.y;

		// The box starts at zero scale with alpha 0, so nothing shows until Open runs.
		transform.localScale = new Vector3(0, 0, transform.localScale.z);
		((Image)GetComponent(typeof(Image))).color = new Color(((Image)GetComponent(typeof(Image))).color.r, ((Image)GetComponent(typeof(Image))).color.g, ((Image)GetComponent(typeof(Image))).color.b, 0);
		openStartFlag = false;
		openEndFlag = false;
	}

	public virtual void Update () {
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (gameMain.modeSelect == 1 && gameMain.gameScene == 4) {
			if (openStartFlag == false && openEndFlag == false) {
				StartCoroutine (Open());
			} else if (openStartFlag == false && openEndFlag == true && swingFlag == false) {
				StartCoroutine (Swing());
			}
		} else {
			if (closeFlag == false) {
				StartCoroutine (Close());
			}
		}
	}

	public virtual IEnumerator Swing () {
		swingFlag = true;
		// One pulse goes 101%, 102%, 101%, then back to 100%, over about 0.255 s (three 0.05 s
		// steps plus a 0.105 s rest).
		transform.localScale = new Vector3(width * 1.01f, height * 1.01f, transform.localScale.z);
		yield return new WaitForSeconds (0.05f);
		transform.localScale = new Vector3(width * 1.02f, height * 1.02f, transform.localScale.z);
		yield return new WaitForSeconds (0.05f);
		transform.localScale = new Vector3(width * 1.01f, height * 1.01f, transform.localScale.z);
		yield return new WaitForSeconds (0.05f);
		transform.localScale = new Vector3(width * 1.00f, height * 1.00f, transform.localScale.z);
		yield return new WaitForSeconds (0.105f);
		swingFlag = false;
	}

	public virtual IEnumerator Open () {
		openStartFlag = true;
		((Image)GetComponent(typeof(Image))).color = new Color(((Image)GetComponent(typeof(Image))).color.r, ((Image)GetComponent(typeof(Image))).color.g, ((Image)GetComponent(typeof(Image))).color.b, 0);
		transform.localScale = new Vector3(0, 0, transform.localScale.z);
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		GameObject P2 = GameObject.Find("P2");
		int charaID = gameMain.charaID2;
		charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));
		charaTotalScale = charaData.charaTotalScale[charaID];
		// A bigger character pushes the box further right. For example, a charaTotalScale of 1.5
		// gives x = -70 + 24 = -46.
		posP2b = new Vector2(-70 + (charaTotalScale * 16), 90);
		transform.localPosition = posP2b;
		((Image)GetComponent(typeof(Image))).color = new Color(((Image)GetComponent(typeof(Image))).color.r, ((Image)GetComponent(typeof(Image))).color.g, ((Image)GetComponent(typeof(Image))).color.b, 1);
		// The box is opaque but still at zero scale for half a second. It then grows in 20% steps,
		// one every 0.02 s.
		yield return new WaitForSeconds (0.5f);
		transform.localScale = new Vector3(width * 0.20f, height * 0.20f, transform.localScale.z);
		yield return new WaitForSeconds (0.02f);
		transform.localScale = new Vector3(width * 0.40f, height * 0.40f, transform.localScale.z);
		yield return new WaitForSeconds (0.02f);
		transform.localScale = new Vector3(width * 0.60f, height * 0.60f, transform.localScale.z);
		yield return new WaitForSeconds (0.02f);
		transform.localScale = new Vector3(width * 0.80f, height * 0.80f, transform.localScale.z);
		yield return new WaitForSeconds (0.02f);
		transform.localScale = new Vector3(width * 1.00f, height * 1.00f, transform.localScale.z);
		yield return new WaitForSeconds (0.2f);
		// These flags hand control to Swing only after the 0.2 s hold at full size.
		openStartFlag = false;
		openEndFlag = true;
		closeFlag = false;
	}

	public virtual IEnumerator Close () {
		closeFlag = true;
		((Image)GetComponent(typeof(Image))).color = new Color(((Image)GetComponent(typeof(Image))).color.r, ((Image)GetComponent(typeof(Image))).color.g, ((Image)GetComponent(typeof(Image))).color.b, 0);
		// The box turns invisible at once. The zero scale and the flag reset follow 0.25 s later,
		// and the reset lets Open run again the next time the scene is entered.
		yield return new WaitForSeconds (0.25f);
		transform.localScale = new Vector3(0, 0, transform.localScale.z);
		swingFlag = false;
		openStartFlag = false;
		openEndFlag = false;
	}
}
