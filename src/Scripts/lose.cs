/*
 * Plays a one-shot sprite animation and then destroys its own game object. Start resets the
 * object's local height and x/y scale and launches the Effect coroutine. Effect steps through
 * fixed keyframes: the sprite fades in while it swells, holds fully opaque, then tilts, falls and
 * fades out. Sound plays only when the gameMain component on the object named "Main Camera" has
 * modeSelect equal to 1. The script keeps no fields; all of its state lives in the object's
 * Transform and SpriteRenderer.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class lose : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Puts the object at local height 3.2 with x and y scale 1, then starts Effect. Unity runs a
	/// coroutine synchronously up to its first yield, so Effect's first keyframe is applied within
	/// this same call.
	/// </summary>
	public virtual void Start()
	{
		float startHeight = 3.2f;
		// localPosition and localScale return Vector3 structs, so each axis is changed on a local
		// copy and written back. Assigning transform.localPosition.y directly would not compile.
		UnityEngine.Vector3 position = base.transform.localPosition;
		position.y = startHeight;
		base.transform.localPosition = position;
		// The x and y scale are written in two separate round trips, and z keeps whatever value
		// the prefab or scene gave it.
		int startScaleX = 1;
		UnityEngine.Vector3 scaleX = base.transform.localScale;
		scaleX.x =(float) startScaleX;
		base.transform.localScale = scaleX;
		int startScaleY = 1;
		UnityEngine.Vector3 scaleY = base.transform.localScale;
		scaleY.y =(float) startScaleY;
		base.transform.localScale = scaleY;
		StartCoroutine(Effect());
	}
	
	/// <summary>
	/// Update and Main have empty bodies, so all behaviour comes from Start and Effect.
	/// </summary>
	public virtual void Update()
	{
	}
	
	/// <summary>
	/// Each keyframe writes absolute values for height, scale, rotation or alpha and then waits.
	/// The waits add up to 0.18 s fade-in, a 1.2 s hold, 0.22 s fall and a final 1 s, which is 2.6
	/// s in total. WaitForSeconds uses scaled time, so changing Time.timeScale stretches or shrinks
	/// the whole sequence.
	/// </summary>
	public virtual IEnumerator Effect()
	{
		// The camera is looked up by name each time the effect runs. If no object has that name or
		// it lacks gameMain, reading modeSelect throws and the coroutine ends before any keyframe.
		gameMain main = ((gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain)));
		if (main.modeSelect == 1)
		{
			// Expects an AudioSource on this same object, used only in mode 1. In every other mode
			// the animation runs silently.
			UnityEngine.AudioSource audio = GetComponent<UnityEngine.AudioSource>();
			audio.Play();
		}
		UnityEngine.Vector3 position;
		UnityEngine.Vector3 scale;
		UnityEngine.Quaternion rotation;
		UnityEngine.Color color;
		
		position = base.transform.localPosition;
		position.y = 4.4f;
		base.transform.localPosition = position;
		scale = base.transform.localScale;
		scale.x = 6f;
		base.transform.localScale = scale;
		scale = base.transform.localScale;
		scale.y = 6f;
		base.transform.localScale = scale;
		// SpriteRenderer.color is a struct too, so alpha is read, changed and assigned back.
		// GetComponent is called once for the read and once for the write.
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.3f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		// The first step waits 0.06 s and the later fade-in steps wait 0.02 s, so the 0.3 alpha
		// stays visible the longest.
		yield return new UnityEngine.WaitForSeconds(0.06f);
		
		position = base.transform.localPosition;
		position.y = 4.4f;
		base.transform.localPosition = position;
		scale = base.transform.localScale;
		scale.x = 6f;
		base.transform.localScale = scale;
		scale = base.transform.localScale;
		scale.y = 6f;
		base.transform.localScale = scale;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.4f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = 4.4f;
		base.transform.localPosition = position;
		scale = base.transform.localScale;
		scale.x = 6f;
		base.transform.localScale = scale;
		scale = base.transform.localScale;
		// For this one frame only the y scale is 6.4 instead of 6, which stretches the sprite
		// briefly before the next step restores 6.
		scale.y = 6.4f;
		base.transform.localScale = scale;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.5f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = 4.4f;
		base.transform.localPosition = position;
		scale = base.transform.localScale;
		scale.x = 6f;
		base.transform.localScale = scale;
		scale = base.transform.localScale;
		scale.y = 6f;
		base.transform.localScale = scale;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.6f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		// Three frames swell the sprite to scale 20, 22 and 20 while it moves down from 3.8 to 2.6
		// and alpha rises from 0.7 to 0.9.
		position = base.transform.localPosition;
		position.y = 3.8f;
		base.transform.localPosition = position;
		scale = base.transform.localScale;
		scale.x = 20f;
		base.transform.localScale = scale;
		scale = base.transform.localScale;
		scale.y = 20f;
		base.transform.localScale = scale;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.7f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = 3.2f;
		base.transform.localPosition = position;
		scale = base.transform.localScale;
		scale.x = 22f;
		base.transform.localScale = scale;
		scale = base.transform.localScale;
		scale.y = 22f;
		base.transform.localScale = scale;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.8f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = 2.6f;
		base.transform.localPosition = position;
		scale = base.transform.localScale;
		scale.x = 20f;
		base.transform.localScale = scale;
		scale = base.transform.localScale;
		scale.y = 20f;
		base.transform.localScale = scale;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.9f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		// Snaps back to scale 6 at height 2 with alpha 1, which is the only fully opaque frame,
		// and holds it for 1.2 s.
		position = base.transform.localPosition;
		position.y = 2f;
		base.transform.localPosition = position;
		scale = base.transform.localScale;
		scale.x = 6f;
		base.transform.localScale = scale;
		scale = base.transform.localScale;
		scale.y = 6f;
		base.transform.localScale = scale;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 1f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(1.2f);
		
		position = base.transform.localPosition;
		position.y = 0.8f;
		base.transform.localPosition = position;
		rotation = base.transform.localRotation;
		// This sets the raw z component of the quaternion, not an angle in degrees. The rotation
		// is written once here and kept through the rest of the sequence.
		rotation.z = -0.2f;
		base.transform.localRotation = rotation;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.9f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		// From here the height drops by 0.8 per frame (0.2, -0.6, …, -4.6) while alpha falls by
		// 0.1 per frame. Scale stays at the 6 set before the hold.
		position = base.transform.localPosition;
		position.y = 0.2f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.8f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = -0.6f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.7f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = -1.4f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.6f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = -2.2f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.5f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = -3f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.4f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = -3.8f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.3f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = -4.6f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.2f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		// Once the sprite reaches -4.6 it stays there at alpha 0.1 for four more frames, and after
		// the last of them it waits a further 1 s.
		position = base.transform.localPosition;
		position.y = -4.6f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.1f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = -4.6f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.1f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = -4.6f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.1f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(0.02f);
		
		position = base.transform.localPosition;
		position.y = -4.6f;
		base.transform.localPosition = position;
		color = ((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color;
		color.a = 0.1f;
		((UnityEngine.SpriteRenderer)GetComponent(typeof(UnityEngine.SpriteRenderer))).color = color;
		yield return new UnityEngine.WaitForSeconds(1f);
		
		// Destroying the game object also stops any coroutines on it, so nothing runs after this
		// line. Each instance plays the sequence once.
		UnityEngine.Object.Destroy(base.gameObject);
	}
	
	public virtual void Main()
	{
	}
}
