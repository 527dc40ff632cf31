/*
 * Plays a one-shot sprite animation that rises, pulses in size, fades in, holds, then drifts up
 * and fades out before destroying its own game object. Start sets a starting pose and launches the
 * Effect coroutine, which reads gameMain from the object named "Main Camera" to decide whether to
 * play the attached AudioSource. Effect then steps through fixed position, scale and alpha values
 * with a wait between steps. Update does nothing, so all motion comes from the coroutine.
 */
using UnityEngine;
using System.Collections;

public class win : MonoBehaviour {

	// Use this for initialization
	public void  Start (){
	   	// Starting pose is y = -3.2 and x/y scale 1. Effect leaves position and scale alone until
	   	// after its first wait, so this pose shows for the first 0.02 s at alpha 0.2.
	   	var pos = transform.localPosition;
		pos.y = -3.2f;
		transform.localPosition = pos;
		// localPosition, localScale and color are value copies, so each edited copy must be
		// assigned back before it takes effect; z stays untouched throughout.
		var  pos1 =transform.localScale;
		pos1.x=1;
		transform.localScale = pos1;
		var  pos2 =transform.localScale;
		pos2.y=1;
		transform.localScale = pos2;

		// StartCoroutine runs Effect at once up to its first yield, so the sound and the first
		// alpha change happen inside Start.
		StartCoroutine(Effect());
	}
	
	// Update is called once per frame
	public void  Update (){
	}
	public IEnumerator  Effect (){
		// Requires an active object named "Main Camera" that carries a gameMain component; both
		// lookups run each time the effect starts.
		var main  =  (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
   	
		// Sound plays only when modeSelect is exactly 1, and it needs an AudioSource on this
		// object; any other mode is silent.
		if (main.modeSelect== 1)
		{
			var aud  = gameObject.GetComponent<AudioSource>();
   			aud.Play();
		}
		var col = GetComponent<SpriteRenderer>().color;
		col.a = 0.2f;
		GetComponent<SpriteRenderer>().color = col;

		// Rising phase: nine 0.02 s steps move y from -3.2 up to 2.0, mostly by 0.6 per step,
		// while alpha climbs by 0.1 per step.
		yield return new WaitForSeconds(0.02f);
		var pos1 =transform.localPosition;
		pos1.y = -2.8f;
		transform.localPosition = pos1;
		var pos3 =transform.localScale;
		// Scale jumps from 1 to 6 here and repeats 6 until the pulse below.
		pos3.x=6;
		transform.localScale = pos3;
		var pos4 =transform.localScale;
		pos4.y=6;
		transform.localScale = pos4;
		var col1 = GetComponent<SpriteRenderer>().color;
		col1.a = 0.3f;
		GetComponent<SpriteRenderer>().color = col1;
		yield return new WaitForSeconds(0.02f);
		var pos2 =transform.localPosition;
		pos2.y = -2.2f;
		transform.localPosition = pos2;
		var pos5 =transform.localScale;
		pos5.x=6;
		transform.localScale = pos5;
		var pos =transform.localScale;
		pos.y=6;
		transform.localScale = pos;
		var col2 = GetComponent<SpriteRenderer>().color;
		col2.a = 0.4f;
		GetComponent<SpriteRenderer>().color = col2;
	yield return new WaitForSeconds(0.02f);
		var pos6 =transform.localPosition;
		pos6.y = -1.6f;
		transform.localPosition = pos6;
		var pos7 =transform.localScale;
		pos7.x=6;
		transform.localScale = pos7;
		var pos8 =transform.localScale;
		pos8.y=6;
		transform.localScale = pos8;
		var col3 = GetComponent<SpriteRenderer>().color;
		col3.a = 0.5f;
		GetComponent<SpriteRenderer>().color = col3;
		yield return new WaitForSeconds(0.02f);
		var pos9 =transform.localPosition;
		pos9.y = -1f;
		transform.localPosition = pos9;
		var pos10 =transform.localScale;
		pos10.x=6;
		transform.localScale = pos10;
		var pos11 =transform.localScale;
		pos11.y=6;
		transform.localScale = pos11;
		var col4 = GetComponent<SpriteRenderer>().color;
		col4.a = 0.6f;
		GetComponent<SpriteRenderer>().color = col4;
		yield return new WaitForSeconds(0.02f);
		var pos12 =transform.localPosition;
		pos12.y = -0.4f;
		transform.localPosition = pos12;
		var pos13 =transform.localScale;
		pos13.x=6;
		transform.localScale = pos13;
		var pos14 =transform.localScale;
		pos14.y=6;
		transform.localScale = pos14;
		var col5 = GetComponent<SpriteRenderer>().color;
		col5.a = 0.7f;
		GetComponent<SpriteRenderer>().color = col5;
		yield return new WaitForSeconds(0.02f);
		var pos15 =transform.localPosition;
		pos15.y = 0.2f;
		transform.localPosition = pos15;
		var pos18 =transform.localScale;
		// Size pulse: scale goes 20, then 22, then 20, and returns to 6 on the last rising step.
		pos18.x=20;
		transform.localScale = pos18;
		var pos19 =transform.localScale;
		pos19.y=20;
		transform.localScale = pos19;
		var col9 = GetComponent<SpriteRenderer>().color;
		col9.a = 0.8f;
		GetComponent<SpriteRenderer>().color = col9;
		yield return new WaitForSeconds(0.02f);
		var pos24 =transform.localPosition;
		pos24.y = 0.8f;
		transform.localPosition = pos24;
		var pos25 =transform.localScale;
		pos25.x=22;
		transform.localScale = pos25;
		var pos26 =transform.localScale;
		pos26.y=22;
		transform.localScale = pos26;
		var col7 = GetComponent<SpriteRenderer>().color;
		col7.a = 0.9f;
		GetComponent<SpriteRenderer>().color = col7;
		yield return new WaitForSeconds(0.02f);
		var pos20 =transform.localPosition;
		pos20.y = 1.4f;
		transform.localPosition = pos20;
		var pos21 =transform.localScale;
		pos21.x=20;
		transform.localScale = pos21;
		var pos22 =transform.localScale;
		pos22.y=20;
		transform.localScale = pos22;
		var col10 = GetComponent<SpriteRenderer>().color;
		// Alpha repeats 0.9 on this step, so full opacity is reached only on the next one.
		col10.a = 0.9f;
		GetComponent<SpriteRenderer>().color = col10;
		
		yield return new WaitForSeconds(0.02f);
		var pos16 =transform.localPosition;
		pos16.y = 2f;
		transform.localPosition = pos16;
		var pos17 =transform.localScale;
		pos17.x=6;
		transform.localScale = pos17;
		var pos170 =transform.localScale;
		pos170.y=6;
		transform.localScale = pos170;
		var col6 = GetComponent<SpriteRenderer>().color;
		col6.a = 1f;
		GetComponent<SpriteRenderer>().color = col6;
		// Holds the fully opaque pose for 1.2 s, the longest pause in the sequence.
		yield return new WaitForSeconds(1.2f);
		// Exit phase: five steps move y up by 0.8 each, from 2.6 to 6.6, while alpha drops by 0.1
		// to 0.4; scale stays at 6.
		var pos23 =transform.localPosition;
		pos23.y = 2.6f;
		transform.localPosition = pos23;
		var col8 = GetComponent<SpriteRenderer>().color;
		col8.a = 0.9f;
		GetComponent<SpriteRenderer>().color = col8;
		yield return new WaitForSeconds(0.02f);
		var pos30 =transform.localPosition;
		pos30.y = 3.4f;
		transform.localPosition = pos30;
		var col18 = GetComponent<SpriteRenderer>().color;
		col18.a = 0.8f;
		GetComponent<SpriteRenderer>().color = col18;
		yield return new WaitForSeconds(0.02f);
		var pos31 =transform.localPosition;
		pos31.y = 4.2f;
		transform.localPosition = pos31;
		var col11 = GetComponent<SpriteRenderer>().color;
		col11.a = 0.7f;
		GetComponent<SpriteRenderer>().color = col11;
		yield return new WaitForSeconds(0.02f);
		var pos32 =transform.localPosition;
		pos32.y = 5f;
		transform.localPosition = pos32;
		var col13 = GetComponent<SpriteRenderer>().color;
		col13.a = 0.6f;
		GetComponent<SpriteRenderer>().color = col13;
		yield return new WaitForSeconds(0.02f);
		var pos33 =transform.localPosition;
		pos33.y = 5.8f;
		transform.localPosition = pos33;
		var col14 = GetComponent<SpriteRenderer>().color;
		col14.a = 0.5f;
		GetComponent<SpriteRenderer>().color = col14;
		yield return new WaitForSeconds(0.02f);
		var pos34 =transform.localPosition;
		pos34.y = 6.6f;
		transform.localPosition = pos34;
		var col16 = GetComponent<SpriteRenderer>().color;
		col16.a = 0.4f;
		GetComponent<SpriteRenderer>().color = col16;
		// After a final 1 s wait the object is destroyed, which also ends this coroutine. Summed
		// waits: 9 × 0.02 + 1.2 + 5 × 0.02 + 1 = 2.48 s, and each wait ends on a frame boundary.
		yield return new WaitForSeconds(1f);
		GameObject.Destroy (gameObject);	
	}
	public void  Main (){}}
