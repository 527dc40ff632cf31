/*
 * Animates a star that fades and grows in, is pushed every physics step toward a target chosen by
 * gameMain.charaID1, and is destroyed two seconds after Awake. On its first contact with a
 * PointTarget trigger, it adds one to the HiyokoPersis counter for that same character, refreshes
 * that counter's display, and saves the player data.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class starPersis : MonoBehaviour
{
	public Vector2 direction;
	public float power;
	public bool getPoint;
	public GameObject target;
	public starPersis()
	{
	}
	public virtual void Awake()
	{
		this.power = (float)90;
		this.transform.localScale = new Vector2((float)0.5, (float)0.5);
		Color color = ((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color;
		color.a = 0;
		((SpriteRenderer)this.GetComponent(typeof(SpriteRenderer))).color = color;
		this.StartCoroutine(this.GetParameters());
		UnityEngine.Object.Destroy(this.gameObject, (float)2);
		this.StartCoroutine(this.Effect());
	}
	public virtual void FixedUpdate()
	{
		// Until GetParameters has run, after 0.02 s, the push uses the initial direction, which is
		// zero by default.
		this.GetComponent<Rigidbody2D>().AddForce(this.direction * this.power, ForceMode2D.Force);
	}
	public virtual IEnumerator GetParameters()
	{
		yield return new WaitForSeconds((float)0.02);
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		if (gameMain.charaID1 == 0)
		{
			// A charaID1 of 0 aims at TargetPersis and 1 aims at TargetPower. Any other value
			// leaves target as it was, whether serialized or set earlier.
			this.target = GameObject.Find("TargetPersis");
		}
		else
		{
			if (gameMain.charaID1 == 1)
			{
				this.target = GameObject.Find("TargetPower");
			}
		}
		Vector3 vector = this.target.transform.localPosition - this.transform.localPosition;
		float magnitude = vector.magnitude;
		// Dividing by the length gives a unit vector, so each push has exactly the magnitude of
		// power, which is 90.
		this.direction = vector / magnitude;
	}
	public virtual IEnumerator Effect()
	{
		// Five 0.05 s steps take the scale from 0.5 up to 1 and the alpha from 0 up to 1. Alpha
		// peaks at 0.2 s and full size comes at 0.25 s.
		yield return new WaitForSeconds((float)0.05);
		SpriteRenderer spriteRenderer = (SpriteRenderer)this.GetComponent(typeof(SpriteRenderer));
		this.transform.localScale = new Vector2((float)0.6, (float)0.6);
		Color color = spriteRenderer.color;
		color.a = (float)0.5;
		spriteRenderer.color = color;
		yield return new WaitForSeconds((float)0.05);
		this.transform.localScale = new Vector2((float)0.7, (float)0.7);
		color = spriteRenderer.color;
		color.a = (float)0.7;
		spriteRenderer.color = color;
		yield return new WaitForSeconds((float)0.05);
		this.transform.localScale = new Vector2((float)0.8, (float)0.8);
		color = spriteRenderer.color;
		color.a = (float)0.9;
		spriteRenderer.color = color;
		yield return new WaitForSeconds((float)0.05);
		this.transform.localScale = new Vector2((float)0.9, (float)0.9);
		color = spriteRenderer.color;
		color.a = (float)1;
		spriteRenderer.color = color;
		yield return new WaitForSeconds((float)0.05);
		this.transform.localScale = new Vector2((float)1, (float)1);
		yield break;
	}
	public virtual void OnTriggerEnter2D(Collider2D col)
	{
		if (col.tag == "PointTarget" && !this.getPoint)
		{
			// getPoint is set first, so repeated trigger contacts by one star count only once.
			this.getPoint = true;
			gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
			// charaID1 also picks the counter: 0 adds to HiyokoPersisU and refreshes
			// PersisNumUnderU, while 1 adds to HiyokoPersisO and refreshes PersisNumUnderO. Unlike
			// starCoin, omakeFlag is not read here.
			if (gameMain.charaID1 == 0)
			{
				gameMain.HiyokoPersisU = gameMain.HiyokoPersisU + 1;
				persisNumUnderU persisNumUnderU = (persisNumUnderU)GameObject.Find("PersisNumUnderU").GetComponent(typeof(persisNumUnderU));
				persisNumUnderU.CharaUpdate();
			}
			else
			{
				if (gameMain.charaID1 == 1)
				{
					gameMain.HiyokoPersisO = gameMain.HiyokoPersisO + 1;
					persisNumUnderO persisNumUnderO = (persisNumUnderO)GameObject.Find("PersisNumUnderO").GetComponent(typeof(persisNumUnderO));
					persisNumUnderO.CharaUpdate();
				}
			}
			// Saving follows every first contact, including when charaID1 is neither 0 nor 1 and
			// no counter changed.
			gameMain.SaveDataPlayer();
		}
	}
	public virtual void Main()
	{
	}
}
