/*
 * Slides a menu panel up into view while gameMain.gameScene is 12 and back down otherwise, pulsing
 * its scale through Swing while it is shown. Start puts the panel at x1 and the hidden height y2.
 * The panel also holds currentMenuNum and nextMenuNum, which the instruction pages compare each
 * frame. The pages slide while the two numbers differ, and mode1Instruction copies nextMenuNum
 * into currentMenuNum on arrival.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class menuControler : MonoBehaviour
{
	/// <summary>
	/// Rising and falling speeds in local units per second; Start sets 1600 and 2200.
	/// </summary>
	public float speedIn;
	public float speedOut;
	public float x1;
	/// <summary>
	/// Start sets y1 = 50 (shown height) and y2 = -800 (hidden height).
	/// </summary>
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool buttonFlag;
	/// <summary>
	/// currentMenuNum is the page in place and nextMenuNum the requested one; pages move while they
	/// differ.
	/// </summary>
	public int currentMenuNum;
	public int nextMenuNum;
	public int maxMenuNum;
	public bool whileMenuChange;
	public bool swingFlag;
	public GameObject mainCamera;
	public menuControler()
	{
	}

	public virtual void Start()
	{
		this.x1 = 0;
		this.y1 = 50;
		this.y2 = -800;
		this.speedIn = 1600;
		this.speedOut = 2200;
		// Base scale captured before Update can zero the y scale; Swing's writes rely on it.
		this.width = this.transform.localScale.x;
		this.height = this.transform.localScale.y;
		Vector3 localPosition = this.transform.localPosition;
		localPosition.x = this.x1;
		this.transform.localPosition = localPosition;
		Vector3 vector = this.transform.localPosition;
		vector.y = this.y2;
		this.transform.localPosition = vector;
	}

	public virtual void Update()
	{
		gameMain gameMain = (gameMain)this.mainCamera.GetComponent(typeof(gameMain));
		if (gameMain.gameScene == 12)
		{
			if (!this.swingFlag)
			{
				this.StartCoroutine_Auto(this.Swing());
			}
			// The panel is clamped at y1 so it never rises past the shown height.
			if (this.transform.localPosition.y >= this.y1)
			{
				Vector3 localPosition = this.transform.localPosition;
				localPosition.y = this.y1;
				this.transform.localPosition = localPosition;
			}
			else if (this.transform.localPosition.y < this.y1)
			{
				Vector3 localPosition2 = this.transform.localPosition;
				// From -800 to 50 (850 units) at 1600 per second takes about 0.53 s.
				localPosition2.y = this.transform.localPosition.y + Time.deltaTime * this.speedIn;
				this.transform.localPosition = localPosition2;
			}
		}
		else if (this.transform.localPosition.y <= this.y2)
		{
			// Once fully down, the y scale is zeroed to hide the panel. swingFlag is cleared, so
			// the next scene 12 starts a new Swing, and its first step restores the y scale from
			// height.
			Vector3 localScale = this.transform.localScale;
			localScale.y = 0;
			this.transform.localScale = localScale;
			Vector3 localPosition3 = this.transform.localPosition;
			localPosition3.y = this.y2;
			this.transform.localPosition = localPosition3;
			this.swingFlag = false;
		}
		else if (this.transform.localPosition.y > this.y2)
		{
			Vector3 localPosition4 = this.transform.localPosition;
			// From 50 to -800 at 2200 per second takes about 0.39 s.
			localPosition4.y = this.transform.localPosition.y - Time.deltaTime * this.speedOut;
			this.transform.localPosition = localPosition4;
		}
	}

	/// <summary>
	/// Same four-step pulse as the banner. The chained assignments only add temporaries: each step
	/// sets the x scale to width times k and the y scale to height times k, with 0.2 s between
	/// steps.
	/// </summary>
	public virtual IEnumerator Swing()
	{
		this.swingFlag = true;
		float num;
		float num2 = num = this.width * 1.02f;
		Vector3 localScale;
		Vector3 vector = localScale = this.transform.localScale;
		float num3;
		vector.x = num3 = num2;
		Vector3 vector2;
		this.transform.localScale = vector2 = vector;
		float num4;
		float num5 = num4 = this.height * 0.98f;
		Vector3 vector3;
		Vector3 vector4 = vector3 = this.transform.localScale;
		float num6;
		vector4.y = num6 = num5;
		Vector3 vector5;
		this.transform.localScale = vector5 = vector4;
		yield return new WaitForSeconds(0.2f);
		float num7;
		float num8 = num7 = this.width * 1.04f;
		Vector3 vector6;
		Vector3 vector7 = vector6 = this.transform.localScale;
		float num9;
		vector7.x = num9 = num8;
		Vector3 vector8;
		this.transform.localScale = vector8 = vector7;
		float num10;
		float num11 = num10 = this.height * 0.96f;
		Vector3 vector9;
		Vector3 vector10 = vector9 = this.transform.localScale;
		float num12;
		vector10.y = num12 = num11;
		Vector3 vector11;
		this.transform.localScale = vector11 = vector10;
		yield return new WaitForSeconds(0.2f);
		float num13;
		float num14 = num13 = this.width * 1.02f;
		Vector3 vector12;
		Vector3 vector13 = vector12 = this.transform.localScale;
		float num15;
		vector13.x = num15 = num14;
		Vector3 vector14;
		this.transform.localScale = vector14 = vector13;
		float num16;
		float num17 = num16 = this.height * 0.98f;
		Vector3 vector15;
		Vector3 vector16 = vector15 = this.transform.localScale;
		float num18;
		vector16.y = num18 = num17;
		Vector3 vector17;
		this.transform.localScale = vector17 = vector16;
		yield return new WaitForSeconds(0.2f);
		float num19;
		float num20 = num19 = this.width * 1f;
		Vector3 vector18;
		Vector3 vector19 = vector18 = this.transform.localScale;
		float num21;
		vector19.x = num21 = num20;
		Vector3 vector20;
		this.transform.localScale = vector20 = vector19;
		float num22;
		float num23 = num22 = this.height * 1f;
		Vector3 vector21;
		Vector3 vector22 = vector21 = this.transform.localScale;
		float num24;
		vector22.y = num24 = num23;
		Vector3 vector23;
		this.transform.localScale = vector23 = vector22;
		yield return new WaitForSeconds(0.2f);
		this.swingFlag = false;
	}

	public virtual void Main()
	{
	}
}
