/*
 * Shows a round-number banner (the text "N回戦!") and animates it from the main camera's gameMain
 * state, which Update polls every frame. In game scene 4 the banner snaps once to y1 and pulses
 * its scale through Swing. In scene 5 it keeps pulsing and rises at speedOut until it is clamped
 * at y2. In any other scene or mode it collapses its scale to zero, parks at y2 and clears both
 * flags, so the next scene 4 starts over. setPositionFlag and swingFlag are shared by Update,
 * SetPosition and Swing so that Update does not repeat those steps every frame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class matchRoundText : MonoBehaviour
{
	/// <summary>
	/// Upward speed in local units per second while rising in scene 5; Start overwrites it with
	/// 600.
	/// </summary>
	public float speedOut;
	public float x1;
	/// <summary>
	/// Start assigns x1 = x2 = 0, y1 = -60 (on-screen rest height) and y2 = 500 (exit height),
	/// replacing any Inspector values.
	/// </summary>
	public float x2;
	public float y1;
	public float y2;
	/// <summary>
	/// Scale captured in Start. Swing writes absolute scales from width and height, so they must be
	/// read before Update first zeroes the scale.
	/// </summary>
	public float width;
	public float height;
	/// <summary>
	/// Set by Swing as it starts and cleared when it ends, or when Update clamps or hides the
	/// banner.
	/// </summary>
	public bool swingFlag;
	/// <summary>
	/// True once SetPosition has run for the current showing; the hide branches reset it.
	/// </summary>
	public bool setPositionFlag;
	/// <summary>
	/// Must carry a gameMain component; Update casts its result each frame without a check.
	/// </summary>
	public GameObject mainCamera;
	public matchRoundText()
	{
	}

	public virtual void Start()
	{
		this.x1 = 0;
		this.x2 = 0;
		this.y1 = -60;
		this.y2 = 500;
		this.speedOut = 600;
		this.width = this.transform.localScale.x;
		this.height = this.transform.localScale.y;
		// Starts at (x1, y1); if the first Update finds no scene 4 or 5, the banner is collapsed
		// and moved to y2.
		Vector3 localPosition = this.transform.localPosition;
		localPosition.x = this.x1;
		this.transform.localPosition = localPosition;
		Vector3 vector = this.transform.localPosition;
		vector.y = this.y1;
		this.transform.localPosition = vector;
	}

	public virtual void Update()
	{
		gameMain gameMain = (gameMain)this.mainCamera.GetComponent(typeof(gameMain));
		Text text = this.GetComponent("Text") as Text;
		// The mode 2 banner only appears from matchSelect 3 upward.
		if (gameMain.modeSelect == 2 && gameMain.matchSelect >= 3)
		{
			// Round number is both players' wins plus one, e.g. 1P with 1 win and 2P with 2 gives
			// "4回戦!".
			text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, gameMain.mode2Win1P + gameMain.mode2Win2P + 1), "回戦!");
			if (gameMain.gameScene == 4)
			{
				if (!this.setPositionFlag)
				{
					this.SetPosition();
				}
				if (!this.swingFlag)
				{
					// The scale was zeroed when the banner was hidden, so Swing's absolute scale
					// writes are what make the banner visible again.
					this.StartCoroutine_Auto(this.Swing());
				}
			}
			else if (gameMain.gameScene == 5)
			{
				if (!this.setPositionFlag)
				{
					this.SetPosition();
				}
				if (!this.swingFlag)
				{
					this.StartCoroutine_Auto(this.Swing());
				}
				// Once y reaches y2 it is clamped and swingFlag is cleared, so the following frame
				// in scene 5 starts another Swing.
				if (this.transform.localPosition.y >= this.y2)
				{
					Vector3 localPosition = this.transform.localPosition;
					localPosition.y = this.y2;
					this.transform.localPosition = localPosition;
					this.swingFlag = false;
				}
				else if (this.transform.localPosition.y < this.y2)
				{
					Vector3 localPosition2 = this.transform.localPosition;
					// At 60 fps deltaTime is about 0.0167, so it moves about 10 units per frame;
					// from -60 to 500 (560 units) takes about 0.93 s.
					localPosition2.y = this.transform.localPosition.y + Time.deltaTime * this.speedOut;
					this.transform.localPosition = localPosition2;
				}
			}
			else
			{
				// Hiding: a zero scale makes the text invisible, and clearing setPositionFlag
				// makes the next scene 4 snap it back to y1.
				this.setPositionFlag = false;
				Vector3 localScale = this.transform.localScale;
				localScale.x = 0;
				this.transform.localScale = localScale;
				Vector3 localScale2 = this.transform.localScale;
				localScale2.y = 0;
				this.transform.localScale = localScale2;
				Vector3 localPosition3 = this.transform.localPosition;
				localPosition3.y = this.y2;
				this.transform.localPosition = localPosition3;
				this.swingFlag = false;
			}
		}
		else if (gameMain.modeSelect == 1)
		{
			// Mode 1 round number is current wins plus one, e.g. 0 wins gives "1回戦!".
			text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, gameMain.mode1WinCurrent + 1), "回戦!");
			if (gameMain.gameScene == 4)
			{
				if (!this.setPositionFlag)
				{
					this.SetPosition();
				}
				if (!this.swingFlag)
				{
					this.StartCoroutine_Auto(this.Swing());
				}
			}
			else if (gameMain.gameScene == 5)
			{
				if (!this.setPositionFlag)
				{
					this.SetPosition();
				}
				if (!this.swingFlag)
				{
					this.StartCoroutine_Auto(this.Swing());
				}
				if (this.transform.localPosition.y >= this.y2)
				{
					Vector3 localPosition4 = this.transform.localPosition;
					localPosition4.y = this.y2;
					this.transform.localPosition = localPosition4;
					this.swingFlag = false;
				}
				else if (this.transform.localPosition.y < this.y2)
				{
					Vector3 localPosition5 = this.transform.localPosition;
					localPosition5.y = this.transform.localPosition.y + Time.deltaTime * this.speedOut;
					this.transform.localPosition = localPosition5;
				}
			}
			else
			{
				this.setPositionFlag = false;
				Vector3 localScale3 = this.transform.localScale;
				localScale3.x = 0;
				this.transform.localScale = localScale3;
				Vector3 localScale4 = this.transform.localScale;
				localScale4.y = 0;
				this.transform.localScale = localScale4;
				Vector3 localPosition6 = this.transform.localPosition;
				localPosition6.y = this.y2;
				this.transform.localPosition = localPosition6;
				this.swingFlag = false;
			}
		}
		else
		{
			// Reached for any other modeSelect, and for mode 2 with matchSelect below 3.
			this.setPositionFlag = false;
			Vector3 localScale5 = this.transform.localScale;
			localScale5.x = 0;
			this.transform.localScale = localScale5;
			Vector3 localScale6 = this.transform.localScale;
			localScale6.y = 0;
			this.transform.localScale = localScale6;
			Vector3 localPosition7 = this.transform.localPosition;
			localPosition7.y = this.y2;
			this.transform.localPosition = localPosition7;
			this.swingFlag = false;
		}
	}

	/// <summary>
	/// Snaps the banner to the rest height y1 and marks this showing as positioned, so Update calls
	/// it once per entry.
	/// </summary>
	public virtual void SetPosition()
	{
		this.setPositionFlag = true;
		Vector3 localPosition = this.transform.localPosition;
		localPosition.y = this.y1;
		this.transform.localPosition = localPosition;
	}

	/// <summary>
	/// Four 0.2 s steps, about 0.8 s in all. Width goes to 1.02, 1.04, 1.02, then 1.0 times width,
	/// and height to 0.98, 0.96, 0.98, then 1.0 times height. swingFlag is set before the first
	/// yield, so it is already true when StartCoroutine returns.
	/// </summary>
	public virtual IEnumerator Swing()
	{
		this.swingFlag = true;
		Vector3 localScale = this.transform.localScale;
		localScale.x = this.width * 1.02f;
		this.transform.localScale = localScale;
		Vector3 localScale2 = this.transform.localScale;
		localScale2.y = this.height * 0.98f;
		this.transform.localScale = localScale2;
		yield return new WaitForSeconds(0.2f);
		Vector3 localScale3 = this.transform.localScale;
		localScale3.x = this.width * 1.04f;
		this.transform.localScale = localScale3;
		Vector3 localScale4 = this.transform.localScale;
		localScale4.y = this.height * 0.96f;
		this.transform.localScale = localScale4;
		yield return new WaitForSeconds(0.2f);
		Vector3 localScale5 = this.transform.localScale;
		localScale5.x = this.width * 1.02f;
		this.transform.localScale = localScale5;
		Vector3 localScale6 = this.transform.localScale;
		localScale6.y = this.height * 0.98f;
		this.transform.localScale = localScale6;
		yield return new WaitForSeconds(0.2f);
		Vector3 localScale7 = this.transform.localScale;
		localScale7.x = this.width * 1f;
		this.transform.localScale = localScale7;
		Vector3 localScale8 = this.transform.localScale;
		localScale8.y = this.height * 1f;
		this.transform.localScale = localScale8;
		yield return new WaitForSeconds(0.2f);
		this.swingFlag = false;
	}

	public virtual void Main()
	{
	}
}
