/*
 * Page 1 of a horizontally sliding instruction menu; pages are menuDistance (800) units apart.
 * Each frame it reads menuControler, and while nextMenuNum differs from currentMenuNum it starts
 * ChangePosition. That step moves x toward (selfMenuNum - nextMenuNum) * 800 and, on arrival,
 * commits currentMenuNum. The x scale shrinks linearly with distance from the centre, so only the
 * centred page has full width.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class mode1Instruction : MonoBehaviour
{
	public float speed;
	public int menuDistance;
	public float x1;
	public float width;
	public float height;
	public GameObject menuControler;
	private int selfMenuNum = 1;
	public mode1Instruction()
	{
	}

	public virtual void Start()
	{
		this.speed = 2000;
		this.menuDistance = 800;
		// (1 - 1) * 800 = 0, so page 1 starts centred.
		this.x1 = (float)(this.selfMenuNum - 1) * this.menuDistance;
		this.width = this.transform.localScale.x;
		this.height = this.transform.localScale.y;
		float num = this.x1;
		Vector3 localPosition = this.transform.localPosition;
		float num2;
		localPosition.x = num2 = num;
		Vector3 vector;
		this.transform.localPosition = vector = localPosition;
	}

	public virtual void Update()
	{
		menuControler menuControler = (menuControler)this.menuControler.GetComponent(typeof(menuControler));
		if (menuControler.nextMenuNum != menuControler.currentMenuNum)
		{
			// A new coroutine starts every frame while the pages differ. The moving branch never
			// yields, so each coroutine moves one frame's step and ends at once. Only the arrival
			// branch waits 0.1 s before committing currentMenuNum.
			this.StartCoroutine_Auto(this.ChangePosition());
		}
		// At exactly x = 0 the page gets full width.
		if (this.transform.localPosition.x == 0f)
		{
			float num = this.width;
			Vector3 localScale = this.transform.localScale;
			float num2;
			localScale.x = num2 = num;
			Vector3 vector;
			this.transform.localScale = vector = localScale;
		}
		else
		{
			// Example: at x = 400 the scale is width * (800 - 400) / 800, half width; at |x| of
			// 800 or more it is 0.
			float num3 = this.width * (float)(this.menuDistance - Mathf.Min(this.menuDistance, Mathf.Abs(this.transform.localPosition.x))) / this.menuDistance;
			Vector3 localScale2 = this.transform.localScale;
			float num4;
			localScale2.x = num4 = num3;
			Vector3 vector2;
			this.transform.localScale = vector2 = localScale2;
		}
	}

	public virtual IEnumerator ChangePosition()
	{
		menuControler menuControler = (menuControler)this.menuControler.GetComponent(typeof(menuControler));
		// Example: page 1 with nextMenuNum 2 targets -800, one page to the left.
		int nextMenuPosition = (this.selfMenuNum - menuControler.nextMenuNum) * this.menuDistance;
		// Moving to a higher page slides left at speed (2000) per second; 800 units takes about
		// 0.4 s.
		if (menuControler.nextMenuNum > menuControler.currentMenuNum)
		{
			if (this.transform.localPosition.x <= nextMenuPosition)
			{
				// Snaps to the exact target, since the last step can overshoot.
				int num = nextMenuPosition;
				Vector3 localPosition = this.transform.localPosition;
				float num2;
				localPosition.x = num2 = (float)num;
				Vector3 vector;
				this.transform.localPosition = vector = localPosition;
				yield return new WaitForSeconds(0.1f);
				// Committing here stops the page change: on later frames Update no longer starts
				// ChangePosition.
				menuControler.currentMenuNum = menuControler.nextMenuNum;
			}
			else if (this.transform.localPosition.x > nextMenuPosition)
			{
				float num3 = this.transform.localPosition.x - Time.deltaTime * this.speed;
				Vector3 localPosition2 = this.transform.localPosition;
				float num4;
				localPosition2.x = num4 = num3;
				Vector3 vector2;
				this.transform.localPosition = vector2 = localPosition2;
			}
		}
		else if (menuControler.nextMenuNum < menuControler.currentMenuNum)
		{
			// Moving to a lower page slides right, mirroring the branch above.
			if (this.transform.localPosition.x >= nextMenuPosition)
			{
				int num5 = nextMenuPosition;
				Vector3 localPosition3 = this.transform.localPosition;
				float num6;
				localPosition3.x = num6 = (float)num5;
				Vector3 vector3;
				this.transform.localPosition = vector3 = localPosition3;
				yield return new WaitForSeconds(0.1f);
				menuControler.currentMenuNum = menuControler.nextMenuNum;
			}
			else if (this.transform.localPosition.x < nextMenuPosition)
			{
				float num7 = this.transform.localPosition.x + Time.deltaTime * this.speed;
				Vector3 localPosition4 = this.transform.localPosition;
				float num8;
				localPosition4.x = num8 = num7;
				Vector3 vector4;
				this.transform.localPosition = vector4 = localPosition4;
			}
		}
	}

	public virtual void Main()
	{
	}
}
