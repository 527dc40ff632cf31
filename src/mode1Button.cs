/*
 * Handles clicks on the mode 1 button. A click always plays a sound. Unless buttonFlag shows a
 * transition is already running, it clears gameMain.omakeFlag and runs one of two coroutines. When
 * firstStory is 0, Opening fades the label in and then calls gameMain.Opening. Otherwise
 * ChangeScene fades the label out and then calls gameMain.SelectContinue. Both set modeSelect to 1
 * and restore full alpha before handing off, and each holds buttonFlag for the whole fade.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class mode1Button : MonoBehaviour
{
	public bool buttonFlag;
	public mode1Button()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}

	public virtual void OnClickButton()
	{
		// The sound plays on every click, even while a transition is running.
		AudioSource clickSound = this.GetComponent<AudioSource>();
		clickSound.Play();
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		if (!this.buttonFlag)
		{
			gameMain.omakeFlag = false;
			if (gameMain.firstStory == 0)
			{
				this.StartCoroutine_Auto(this.Opening());
			}
			else
			{
				this.StartCoroutine_Auto(this.ChangeScene());
			}
		}
	}

	public virtual IEnumerator Opening()
	{
		this.buttonFlag = true;
		float num = 0f;
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		// Alpha rises by t / txFadeTime each step, from near zero to one; e.g. with txFadeTime 0.5
		// it is about 0.5 after 0.25 s. Progress comes from Time.deltaTime, not from the 0.01 s
		// wait.
		while (num <= gameMain.txFadeTime)
		{
			float num3 = num + Time.deltaTime;
			num = num3;
			Color color = this.GetComponent<UnityEngine.UI.Text>().color;
			color.a = num3 / gameMain.txFadeTime;
			this.GetComponent<UnityEngine.UI.Text>().color = color;
			yield return new WaitForSeconds(0.01f);
		}
		// Full alpha is forced after the loop because the last step can overshoot.
		Color color3 = this.GetComponent<UnityEngine.UI.Text>().color;
		color3.a = 1f;
		this.GetComponent<UnityEngine.UI.Text>().color = color3;
		gameMain.modeSelect = 1;
		gameMain.Opening();
		this.buttonFlag = false;
	}

	public virtual IEnumerator ChangeScene()
	{
		this.buttonFlag = true;
		float num = 0f;
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		// The fade-out lasts twice txFadeTime; e.g. 0.5 gives 1 s, with alpha 1 - t/1.
		float num2 = gameMain.txFadeTime * 2;
		while (num <= num2)
		{
			float num3 = num + Time.deltaTime;
			num = num3;
			Color color = this.GetComponent<UnityEngine.UI.Text>().color;
			color.a = 1f - num3 / num2;
			this.GetComponent<UnityEngine.UI.Text>().color = color;
			yield return new WaitForSeconds(0.01f);
		}
		// Alpha is reset to 1 so the label is visible again when this menu returns.
		Color color3 = this.GetComponent<UnityEngine.UI.Text>().color;
		color3.a = 1f;
		this.GetComponent<UnityEngine.UI.Text>().color = color3;
		gameMain.modeSelect = 1;
		gameMain.SelectContinue();
		this.buttonFlag = false;
	}

	public virtual void Main()
	{
	}
}
