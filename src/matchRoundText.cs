using System;
using System.Collections;
using System.Collections.Generic;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class matchRoundText : MonoBehaviour
{
	public float speedOut;
	public float x1;
	public float x2;
	public float y1;
	public float y2;
	public float width;
	public float height;
	public bool swingFlag;
	public bool setPositionFlag;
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
		float num = this.x1;
		Vector3 localPosition = this.transform.localPosition;
		float num2;
		Vector3 vector;
		float num3;
		localPosition.x = num3 = (num2 = num);
		Vector3 vector2;
		this.transform.localPosition = vector2 = localPosition;
		num = this.y1;
		vector = this.transform.localPosition;
		float num4;
		vector.y = num4 = num;
		Vector3 vector3;
		this.transform.localPosition = vector3 = vector;
	}

	public virtual void Update()
	{
		gameMain gameMain = (gameMain)this.mainCamera.GetComponent(typeof(gameMain));
		Text text = this.GetComponent("Text") as Text;
		if (gameMain.modeSelect == 2 && gameMain.matchSelect >= 3)
		{
			text.text = RuntimeServices.op_Addition(RuntimeServices.op_Addition(string.Empty, gameMain.mode2Win1P + gameMain.mode2Win2P + 1), "回戦!");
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
					float num = this.y2;
					Vector3 localPosition = this.transform.localPosition;
					float num2;
					localPosition.y = num2 = num;
					Vector3 vector;
					this.transform.localPosition = vector = localPosition;
					this.swingFlag = false;
				}
				else if (this.transform.localPosition.y < this.y2)
				{
					float num3 = this.transform.localPosition.y + Time.deltaTime * this.speedOut;
					Vector3 localPosition2 = this.transform.localPosition;
					float num4;
					localPosition2.y = num4 = num3;
					Vector3 vector2;
					this.transform.localPosition = vector2 = localPosition2;
				}
			}
			else
			{
				this.setPositionFlag = false;
				int num5 = 0;
				Vector3 localScale = this.transform.localScale;
				float num6;
				localScale.x = num6 = (float)num5;
				Vector3 vector3;
				this.transform.localScale = vector3 = localScale;
				int num7 = 0;
				Vector3 localScale2 = this.transform.localScale;
				float num8;
				localScale2.y = num8 = (float)num7;
				Vector3 vector4;
				this.transform.localScale = vector4 = localScale2;
				float num9 = this.y2;
				Vector3 localPosition3 = this.transform.localPosition;
				float num10;
				localPosition3.y = num10 = num9;
				Vector3 vector5;
				this.transform.localPosition = vector5 = localPosition3;
				this.swingFlag = false;
			}
		}
		else if (gameMain.modeSelect == 1)
		{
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
					float num11 = this.y2;
					Vector3 localPosition4 = this.transform.localPosition;
					float num12;
					localPosition4.y = num12 = num11;
					Vector3 vector6;
					this.transform.localPosition = vector6 = localPosition4;
					this.swingFlag = false;
				}
				else if (this.transform.localPosition.y < this.y2)
				{
					float num13 = this.transform.localPosition.y + Time.deltaTime * this.speedOut;
					Vector3 localPosition5 = this.transform.localPosition;
					float num14;
					localPosition5.y = num14 = num13;
					Vector3 vector7;
					this.transform.localPosition = vector7 = localPosition5;
				}
			}
			else
			{
				this.setPositionFlag = false;
				int num15 = 0;
				Vector3 localScale3 = this.transform.localScale;
				float num16;
				localScale3.x = num16 = (float)num15;
				Vector3 vector8;
				this.transform.localScale = vector8 = localScale3;
				int num17 = 0;
				Vector3 localScale4 = this.transform.localScale;
				float num18;
				localScale4.y = num18 = (float)num17;
				Vector3 vector9;
				this.transform.localScale = vector9 = localScale4;
				float num19 = this.y2;
				Vector3 localPosition6 = this.transform.localPosition;
				float num20;
				localPosition6.y = num20 = num19;
				Vector3 vector10;
				this.transform.localPosition = vector10 = localPosition6;
				this.swingFlag = false;
			}
		}
		else
		{
			this.setPositionFlag = false;
			int num21 = 0;
			Vector3 localScale5 = this.transform.localScale;
			float num22;
			localScale5.x = num22 = (float)num21;
			Vector3 vector11;
			this.transform.localScale = vector11 = localScale5;
			int num23 = 0;
			Vector3 localScale6 = this.transform.localScale;
			float num24;
			localScale6.y = num24 = (float)num23;
			Vector3 vector12;
			this.transform.localScale = vector12 = localScale6;
			float num25 = this.y2;
			Vector3 localPosition7 = this.transform.localPosition;
			float num26;
			localPosition7.y = num26 = num25;
			Vector3 vector13;
			this.transform.localPosition = vector13 = localPosition7;
			this.swingFlag = false;
		}
	}

	public virtual void SetPosition()
	{
		this.setPositionFlag = true;
		float num = this.y1;
		Vector3 localPosition = this.transform.localPosition;
		float num2;
		localPosition.y = num2 = num;
		Vector3 vector;
		this.transform.localPosition = vector = localPosition;
	}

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
