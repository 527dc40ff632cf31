/*
 * Animates a star that fades and grows in, is pushed every physics step toward the object named
 * TargetCoin, and is destroyed two seconds after Awake. On its first contact with a PointTarget
 * trigger, unless gameMain.omakeFlag is set, it adds one to coinTotal, saves, and refreshes the
 * CoinNumUnder display.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class starCoin : MonoBehaviour
{
	public Vector2 direction;
	public float power;
	public bool getPoint;
	public starCoin()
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
		// The Destroy is scheduled at spawn, so every coroutine hosted by this star, including the
		// CharaUpdate started below, ends with it.
		UnityEngine.Object.Destroy(this.gameObject, (float)2);
		this.StartCoroutine(this.Effect());
	}
	public virtual void FixedUpdate()
	{
		// Until GetParameters runs, direction holds its serialized value, which is zero by
		// default, so the star gets no push for about its first 0.02 s.
		this.GetComponent<Rigidbody2D>().AddForce(this.direction * this.power, ForceMode2D.Force);
	}
	public virtual IEnumerator GetParameters()
	{
		yield return new WaitForSeconds((float)0.02);
		GameObject target = GameObject.Find("TargetCoin");
		Vector3 vector = target.transform.localPosition - this.transform.localPosition;
		float magnitude = vector.magnitude;
		// Dividing by the length gives a unit vector, so the push strength is set by power alone.
		this.direction = vector / magnitude;
	}
	/// <summary>
	/// Five 0.05 s steps raise the scale through 0.6, 0.7, 0.8, 0.9 and 1, and the alpha through
	/// 0.5, 0.7, 0.9 and 1. The star is therefore fully opaque 0.2 s after Awake and full size at
	/// 0.25 s.
	/// </summary>
	public virtual IEnumerator Effect()
	{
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
			// getPoint is set first, so a second trigger contact during the same flight cannot add
			// another coin.
			this.getPoint = true;
			gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
			if (!gameMain.omakeFlag)
			{
				gameMain.coinTotal = gameMain.coinTotal + 1;
				gameMain.SaveDataPlayer();
				coinNumUnder coinNumUnder = (coinNumUnder)GameObject.Find("CoinNumUnder").GetComponent(typeof(coinNumUnder));
				// CharaUpdate is hosted by this star rather than by the counter, so it runs only
				// while the star still exists.
				this.StartCoroutine(coinNumUnder.CharaUpdate());
			}
		}
	}
	public virtual void Main()
	{
	}
}
