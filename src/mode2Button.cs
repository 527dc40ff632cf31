/*
 * Handles clicks on the mode 2 button: it plays a sound and, unless buttonFlag shows a transition
 * is running, fades the label out. After the fade it restores full alpha, sets modeSelect to 2 and
 * calls gameMain.SelectMatch. buttonFlag is held through the fade so repeated clicks start no
 * second coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class mode2Button : MonoBehaviour
{
	public bool buttonFlag;
	public mode2Button()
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
		AudioSource clickSound = this.GetComponent<AudioSource>();
		clickSound.Play();
		if (!this.buttonFlag)
		{
			this.StartCoroutine_Auto(this.ChangeScene());
		}
	}

	public virtual IEnumerator ChangeScene()
	{
		this.buttonFlag = true;
		float num = 0f;
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		// The fade lasts twice txFadeTime; e.g. 0.5 gives 1 s.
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
		Color color3 = this.GetComponent<UnityEngine.UI.Text>().color;
		// Alpha is reset to 1 so the label is visible when this menu is shown again.
		color3.a = 1f;
		this.GetComponent<UnityEngine.UI.Text>().color = color3;
		gameMain.modeSelect = 2;
		gameMain.SelectMatch();
		this.buttonFlag = false;
	}

	public virtual void Main()
	{
	}
}
