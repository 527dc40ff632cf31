/*
 * Plays a one-shot pop-in animation on a sprite object that only survives while the game is in
 * scene 22. Awake records the object's original x/y scale, pins it at x=0 and z=-9.1, collapses
 * its scale to zero and starts Effect2. Effect2 moves the object to y=-3, tints it opaque white,
 * then steps its scale through multiples of the recorded size: four 1.6/1.7/1.6/1.5 pulses, a
 * one-second hold, and a shrink from 1.4 down to 0.3. Every frame, Update checks the gameMain
 * component on the object named Main Camera and destroys this object once gameScene is no longer
 * 22, which also ends the animation partway through.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class king:MonoBehaviour{
		
		/// <summary>
		/// Original localScale.x, captured in Awake before the scale is zeroed. Every step of
		/// Effect2 multiplies this value, so a width of 2 gives an x scale of 3.2 at a 1.6 step and
		/// 3.4 at a 1.7 step.
		/// </summary>
		public float width;
		/// <summary>
		/// Original localScale.y, used the same way as width for the y axis. With a height of 1, a
		/// 1.6 step gives a y scale of 1.6.
		/// </summary>
		public float height;
		public float scale1;
		public float scale2;
		/// <summary>
		/// Effect2 declares a local variable with this same name, so its scale steps leave this
		/// field unchanged.
		/// </summary>
		public float scale3;
		
		public bool swingFlag = false;
		public bool effectFlag1 = false;
		/// <summary>
		/// Set true when Effect2 starts and false only after the final shrink step. If the object
		/// is destroyed mid-animation, the flag stays true.
		/// </summary>
		public bool effectFlag2 = false;
		
		public void Awake(){
			
			// This capture must come before the scale is zeroed below. Otherwise width and height
			// would be 0 and every multiple in Effect2 would also be 0.
			width = transform.localScale.x;
			height = transform.localScale.y;
			
			// Forces x to 0 while keeping y and z. The next assignment then sets z to -9.1 while
			// keeping this x.
			transform.localPosition = new Vector3( 0, transform.localPosition.y, transform.localPosition.z);
			
			transform.localPosition = new Vector3( transform.localPosition.x, transform.localPosition.y, -9.1f);
			// Zeroing both axes hides the sprite until Effect2 applies its first scale step 0.1 s
			// later.
			transform.localScale = new Vector3( 0, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3( transform.localScale.x, 0, transform.localScale.z);
			
			// StartCoroutine runs Effect2 immediately up to its first yield, so the y move and the
			// white tint are applied during Awake itself.
			StartCoroutine( Effect2() );
		}
		
		public void Update(){
			
			// Looks the camera up by name on every frame. An object named "Main Camera" carrying a
			// gameMain component must exist for this line to succeed.
			gameMain script = (gameMain) GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
			// Any gameScene value other than 22 destroys the object. Its coroutines stop with it,
			// so the animation can be cut off at any step.
			if( script.gameScene != 22 ) Destroy(gameObject);
		}
		
		
		public IEnumerator Effect2(){
			
			effectFlag2 = true;
			
			Vector3 buff_0 = transform.localPosition;
			// Only y changes. The x of 0 and the z of -9.1 set in Awake are kept.
			buff_0 = new Vector3( buff_0.x, -3, buff_0.z);
			transform.localPosition = buff_0;
			
			Color buff_1 = ((SpriteRenderer)gameObject.GetComponent( typeof(SpriteRenderer) )).color;
			// The alpha is raised to 1 here, but the next two lines replace the whole colour with
			// Color.white, so the end result is an opaque white tint.
			buff_1 = new Color( buff_1.r, buff_1.g, buff_1.b, 1);
			((SpriteRenderer)gameObject.GetComponent( typeof(SpriteRenderer) )).color = buff_1;
			((SpriteRenderer)gameObject.GetComponent( typeof(SpriteRenderer) )).color = Color.white;
			// Holds the object at zero scale for 0.1 s before its first visible size.
			yield return new WaitForSeconds( 0.1f );
			
			// Each step writes x from width and then y from height, leaving z alone. The steps run
			// 1.6, 1.7, 1.6, 1.5, and that four-step pulse repeats four times, 0.1 s apart.
			float scale3 = width * 1.6f;
			Vector3 buff_2 = transform.localScale;
			buff_2 = new Vector3( scale3, buff_2.y, buff_2.z);
			transform.localScale = buff_2;
			scale3 = height * 1.6f;
			Vector3 buff_3 = transform.localScale;
			buff_3 = new Vector3( buff_3.x, scale3, buff_3.z);
			transform.localScale = buff_3;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.7f;
			Vector3 buff_4 = transform.localScale;
			buff_4 = new Vector3( scale3, buff_4.y, buff_4.z);
			transform.localScale = buff_4;
			scale3 = height * 1.7f;
			Vector3 buff_5 = transform.localScale;
			buff_5 = new Vector3( buff_5.x, scale3, buff_5.z);
			transform.localScale = buff_5;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.6f;
			Vector3 buff_6 = transform.localScale;
			buff_6 = new Vector3( scale3, buff_6.y, buff_6.z);
			transform.localScale = buff_6;
			scale3 = height * 1.6f;
			Vector3 buff_7 = transform.localScale;
			buff_7 = new Vector3( buff_7.x, scale3, buff_7.z);
			transform.localScale = buff_7;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.5f;
			Vector3 buff_8 = transform.localScale;
			buff_8 = new Vector3( scale3, buff_8.y, buff_8.z);
			transform.localScale = buff_8;
			scale3 = height * 1.5f;
			Vector3 buff_9 = transform.localScale;
			buff_9 = new Vector3( buff_9.x, scale3, buff_9.z);
			transform.localScale = buff_9;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.6f;
			Vector3 buff_10 = transform.localScale;
			buff_10 = new Vector3( scale3, buff_10.y, buff_10.z);
			transform.localScale = buff_10;
			scale3 = height * 1.6f;
			Vector3 buff_11 = transform.localScale;
			buff_11 = new Vector3( buff_11.x, scale3, buff_11.z);
			transform.localScale = buff_11;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.7f;
			Vector3 buff_12 = transform.localScale;
			buff_12 = new Vector3( scale3, buff_12.y, buff_12.z);
			transform.localScale = buff_12;
			scale3 = height * 1.7f;
			Vector3 buff_13 = transform.localScale;
			buff_13 = new Vector3( buff_13.x, scale3, buff_13.z);
			transform.localScale = buff_13;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.6f;
			Vector3 buff_14 = transform.localScale;
			buff_14 = new Vector3( scale3, buff_14.y, buff_14.z);
			transform.localScale = buff_14;
			scale3 = height * 1.6f;
			Vector3 buff_15 = transform.localScale;
			buff_15 = new Vector3( buff_15.x, scale3, buff_15.z);
			transform.localScale = buff_15;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.5f;
			Vector3 buff_16 = transform.localScale;
			buff_16 = new Vector3( scale3, buff_16.y, buff_16.z);
			transform.localScale = buff_16;
			scale3 = height * 1.5f;
			Vector3 buff_17 = transform.localScale;
			buff_17 = new Vector3( buff_17.x, scale3, buff_17.z);
			transform.localScale = buff_17;
			yield return new WaitForSeconds( 0.1f );
			
			// The third of the four 1.6/1.7/1.6/1.5 pulses begins here.
			scale3 = width * 1.6f;
			Vector3 buff_42 = transform.localScale;
			buff_42 = new Vector3( scale3, buff_42.y, buff_42.z);
			transform.localScale = buff_42;
			scale3 = height * 1.6f;
			Vector3 buff_43 = transform.localScale;
			buff_43 = new Vector3( buff_43.x, scale3, buff_43.z);
			transform.localScale = buff_43;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.7f;
			Vector3 buff_44 = transform.localScale;
			buff_44 = new Vector3( scale3, buff_44.y, buff_44.z);
			transform.localScale = buff_44;
			scale3 = height * 1.7f;
			Vector3 buff_45 = transform.localScale;
			buff_45 = new Vector3( buff_45.x, scale3, buff_45.z);
			transform.localScale = buff_45;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.6f;
			Vector3 buff_46 = transform.localScale;
			buff_46 = new Vector3( scale3, buff_46.y, buff_46.z);
			transform.localScale = buff_46;
			scale3 = height * 1.6f;
			Vector3 buff_47 = transform.localScale;
			buff_47 = new Vector3( buff_47.x, scale3, buff_47.z);
			transform.localScale = buff_47;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.5f;
			Vector3 buff_48 = transform.localScale;
			buff_48 = new Vector3( scale3, buff_48.y, buff_48.z);
			transform.localScale = buff_48;
			scale3 = height * 1.5f;
			Vector3 buff_49 = transform.localScale;
			buff_49 = new Vector3( buff_49.x, scale3, buff_49.z);
			transform.localScale = buff_49;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.6f;
			Vector3 buff_50 = transform.localScale;
			buff_50 = new Vector3( scale3, buff_50.y, buff_50.z);
			transform.localScale = buff_50;
			scale3 = height * 1.6f;
			Vector3 buff_51 = transform.localScale;
			buff_51 = new Vector3( buff_51.x, scale3, buff_51.z);
			transform.localScale = buff_51;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.7f;
			Vector3 buff_52 = transform.localScale;
			buff_52 = new Vector3( scale3, buff_52.y, buff_52.z);
			transform.localScale = buff_52;
			scale3 = height * 1.7f;
			Vector3 buff_53 = transform.localScale;
			buff_53 = new Vector3( buff_53.x, scale3, buff_53.z);
			transform.localScale = buff_53;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.6f;
			Vector3 buff_54 = transform.localScale;
			buff_54 = new Vector3( scale3, buff_54.y, buff_54.z);
			transform.localScale = buff_54;
			scale3 = height * 1.6f;
			Vector3 buff_55 = transform.localScale;
			buff_55 = new Vector3( buff_55.x, scale3, buff_55.z);
			transform.localScale = buff_55;
			yield return new WaitForSeconds( 0.1f );
			
			// This is the last pulse step. The wait after it is 1 s rather than 0.1 s, so the
			// object holds at 1.5x before shrinking.
			scale3 = width * 1.5f;
			Vector3 buff_56 = transform.localScale;
			buff_56 = new Vector3( scale3, buff_56.y, buff_56.z);
			transform.localScale = buff_56;
			scale3 = height * 1.5f;
			Vector3 buff_57 = transform.localScale;
			buff_57 = new Vector3( buff_57.x, scale3, buff_57.z);
			transform.localScale = buff_57;
			yield return new WaitForSeconds( 1f );
			
			// The shrink runs from 1.4 down to 0.3 in steps of 0.1, twelve steps in all, with 0.1
			// s between them.
			scale3 = width * 1.4f;
			Vector3 buff_18 = transform.localScale;
			buff_18 = new Vector3( scale3, buff_18.y, buff_18.z);
			transform.localScale = buff_18;
			scale3 = height * 1.4f;
			Vector3 buff_19 = transform.localScale;
			buff_19 = new Vector3( buff_19.x, scale3, buff_19.z);
			transform.localScale = buff_19;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.3f;
			Vector3 buff_20 = transform.localScale;
			buff_20 = new Vector3( scale3, buff_20.y, buff_20.z);
			transform.localScale = buff_20;
			scale3 = height * 1.3f;
			Vector3 buff_21 = transform.localScale;
			buff_21 = new Vector3( buff_21.x, scale3, buff_21.z);
			transform.localScale = buff_21;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.2f;
			Vector3 buff_22 = transform.localScale;
			buff_22 = new Vector3( scale3, buff_22.y, buff_22.z);
			transform.localScale = buff_22;
			scale3 = height * 1.2f;
			Vector3 buff_23 = transform.localScale;
			buff_23 = new Vector3( buff_23.x, scale3, buff_23.z);
			transform.localScale = buff_23;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 1.1f;
			Vector3 buff_24 = transform.localScale;
			buff_24 = new Vector3( scale3, buff_24.y, buff_24.z);
			transform.localScale = buff_24;
			scale3 = height * 1.1f;
			Vector3 buff_25 = transform.localScale;
			buff_25 = new Vector3( buff_25.x, scale3, buff_25.z);
			transform.localScale = buff_25;
			yield return new WaitForSeconds( 0.1f );
			
			// At the 1.0 step the object is back at exactly the scale it had before Awake zeroed
			// it.
			scale3 = width * 1f;
			Vector3 buff_26 = transform.localScale;
			buff_26 = new Vector3( scale3, buff_26.y, buff_26.z);
			transform.localScale = buff_26;
			scale3 = height * 1f;
			Vector3 buff_27 = transform.localScale;
			buff_27 = new Vector3( buff_27.x, scale3, buff_27.z);
			transform.localScale = buff_27;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 0.9f;
			Vector3 buff_28 = transform.localScale;
			buff_28 = new Vector3( scale3, buff_28.y, buff_28.z);
			transform.localScale = buff_28;
			scale3 = height * 0.9f;
			Vector3 buff_29 = transform.localScale;
			buff_29 = new Vector3( buff_29.x, scale3, buff_29.z);
			transform.localScale = buff_29;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 0.8f;
			Vector3 buff_30 = transform.localScale;
			buff_30 = new Vector3( scale3, buff_30.y, buff_30.z);
			transform.localScale = buff_30;
			scale3 = height * 0.8f;
			Vector3 buff_31 = transform.localScale;
			buff_31 = new Vector3( buff_31.x, scale3, buff_31.z);
			transform.localScale = buff_31;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 0.7f;
			Vector3 buff_32 = transform.localScale;
			buff_32 = new Vector3( scale3, buff_32.y, buff_32.z);
			transform.localScale = buff_32;
			scale3 = height * 0.7f;
			Vector3 buff_33 = transform.localScale;
			buff_33 = new Vector3( buff_33.x, scale3, buff_33.z);
			transform.localScale = buff_33;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 0.6f;
			Vector3 buff_34 = transform.localScale;
			buff_34 = new Vector3( scale3, buff_34.y, buff_34.z);
			transform.localScale = buff_34;
			scale3 = height * 0.6f;
			Vector3 buff_35 = transform.localScale;
			buff_35 = new Vector3( buff_35.x, scale3, buff_35.z);
			transform.localScale = buff_35;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 0.5f;
			Vector3 buff_36 = transform.localScale;
			buff_36 = new Vector3( scale3, buff_36.y, buff_36.z);
			transform.localScale = buff_36;
			scale3 = height * 0.5f;
			Vector3 buff_37 = transform.localScale;
			buff_37 = new Vector3( buff_37.x, scale3, buff_37.z);
			transform.localScale = buff_37;
			yield return new WaitForSeconds( 0.1f );
			
			scale3 = width * 0.4f;
			Vector3 buff_38 = transform.localScale;
			buff_38 = new Vector3( scale3, buff_38.y, buff_38.z);
			transform.localScale = buff_38;
			scale3 = height * 0.4f;
			Vector3 buff_39 = transform.localScale;
			buff_39 = new Vector3( buff_39.x, scale3, buff_39.z);
			transform.localScale = buff_39;
			yield return new WaitForSeconds( 0.1f );
			
			// The final step has no wait after it, so the object stays at 0.3x its original size.
			// For example, width 2 and height 1 give a final scale of 0.6 x 0.3. Counting 0.1 +
			// 15×0.1 + 1 + 11×0.1, this step lands about 3.7 s of scaled game time after Awake.
			scale3 = width * 0.3f;
			Vector3 buff_40 = transform.localScale;
			buff_40 = new Vector3( scale3, buff_40.y, buff_40.z);
			transform.localScale = buff_40;
			scale3 = height * 0.3f;
			Vector3 buff_41 = transform.localScale;
			buff_41 = new Vector3( buff_41.x, scale3, buff_41.z);
			transform.localScale = buff_41;
			
			// The object is neither hidden nor destroyed here. It remains at its final size until
			// Update destroys it when the scene changes.
			effectFlag2 = false;
			
			yield break;
		}
		
	}
