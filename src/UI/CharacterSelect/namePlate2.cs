/*
 * Slides a nameplate in from off-screen and keeps it shaking while the main camera's gameMain
 * reports scene 4, and in any other scene slides it back out and shrinks it to nothing. Start
 * parks the plate at the outer point, Update steps it each frame, and Swing shakes it, with
 * swingFlag letting only one shake run at a time.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class namePlate2 : MonoBehaviour
{
	//Specify parameters on inspector
	public	float speedIn;						//Speed ​​of nameplate moving inside
	public	float speedOut;						//Speed ​​of nameplate moving outside
	public	float x1;								//X coordinate
	public	float x2;

	public	float y1;								//Y coordinate
	public	float y2;

	public	float width;							//Nameplate width before rocking
	public	float height;							//Nameplate height before rocking

	public	bool swingFlag;

	public GameObject mainCamera;

	//Initialization
	public virtual void Start ()
	{
		// These assignments overwrite any inspector values for the path ends and speeds.
		x1					= -270;
		x2					= -1000;

		y1 					= 230;
		y2 					= 500;

		speedIn 			= 1;
		speedOut			= 0.75f;

		// The starting scale is the rest size Swing returns to, and Swing is the only place that
		// restores it after hiding.
		width = this.transform.localScale.x;
		height = this.transform.localScale.y;

		Vector3 v = this.transform.localPosition;
		v.x = x2;
		this.transform.localPosition = v;

		Vector3 u = this.transform.localPosition;
		u.y = y2;
		this.transform.localPosition = u;
	}

	//Process per flame
	public virtual void Update ()
	{
		gameMain script_gameMain;
		// The lookup repeats every frame, so mainCamera must be assigned and carry gameMain.
		script_gameMain = (gameMain)mainCamera.GetComponent( typeof(gameMain) );

		if (script_gameMain.gameScene == 4) {

			// Swing clears swingFlag when it ends, so a new shake starts right after each one
			// while scene 4 lasts.
			if( !swingFlag) StartCoroutine (Swing ());
			
			Vector3 vz = this.transform.localPosition;
			vz.z = 0;
			this.transform.localPosition = vz;

			//Reach x1 and stop
			if ( !(this.transform.localPosition.x <= x1) ) {
				// A step that carried x past x1 is snapped to (x1, y1) on the next frame.
				Vector3 image_x_v = this.transform.localPosition;
				image_x_v.x = x1;
				this.transform.localPosition = image_x_v;

				Vector3 image_y_v = this.transform.localPosition;
				image_y_v.y = y1;
				this.transform.localPosition = image_y_v;
				
			} else if ( !(this.transform.localPosition.x >= x1) ) {
				
				//Move (*)
				Vector3 _x_v = this.transform.localPosition;
				// With speedIn 1 the 730 units from -1000 to -270 take about one second, while y
				// falls the 270 units from 500 to 230.
				_x_v.x = this.transform.localPosition.x + Time.deltaTime * speedIn * Mathf.Abs (x2 - x1);
				this.transform.localPosition = _x_v;

				Vector3 _y_v = this.transform.localPosition;
				_y_v.y = this.transform.localPosition.y - Time.deltaTime * speedIn * Mathf.Abs (y2 - y1);
				this.transform.localPosition = _y_v;
			}

		} else {
			//Reach x2, stop, hide
			if (!(this.transform.localPosition.x > x2)) {

				// This repeats every frame until scene 4 returns.
				Vector3 a_v = this.transform.localScale;
				a_v.x = 0;
				this.transform.localScale = a_v;

				Vector3 b_v = this.transform.localScale;
				b_v.y = 0;
				this.transform.localScale = b_v;

				Vector3 image_x_v = this.transform.localPosition;
				image_x_v.x = x2;
				this.transform.localPosition = image_x_v;

				Vector3 image_y_v = this.transform.localPosition;
				image_y_v.y = y2;
				this.transform.localPosition = image_y_v;

				swingFlag = false;
				
			} else if ( !(this.transform.localPosition.x <= x2) ) {

				//Move (*)
				Vector3 _x_v = this.transform.localPosition;
				// Only x moves outward; at speedOut 0.75 the 730 units take about 1.33 seconds,
				// and y jumps to y2 once hidden.
				_x_v.x = this.transform.localPosition.x - Time.deltaTime * speedOut * Mathf.Abs (x2 - x1);
				this.transform.localPosition = _x_v;
			}
		}
	}

	//Simulate shaking
	public virtual IEnumerator Swing ()
	{
		swingFlag = true;

		// Steps widen and flatten by 2%, 4%, then 2%, each held 0.2 seconds, for 0.8 seconds in
		// all.
		var sz = transform.localScale; sz.x = width*1.02f; transform.localScale = sz;
		var sz_2 = transform.localScale; sz_2.y = height*0.98f; transform.localScale = sz_2;
		yield return new WaitForSeconds(0.2f);

		var sz_4 = transform.localScale; sz_4.x = width*1.04f; transform.localScale = sz_4;
		var sz_5 = transform.localScale; sz_5.y = height*0.96f; transform.localScale = sz_5;
		yield return new WaitForSeconds(0.2f);

		var sz_7 = transform.localScale; sz_7.x = width*1.02f; transform.localScale = sz_7;
		var sz_8 = transform.localScale; sz_8.y = height*0.98f; transform.localScale = sz_8;
		yield return new WaitForSeconds(0.2f);

		var sz_10 = transform.localScale; sz_10.x = width*1.0f; transform.localScale = sz_10;
		var sz_11 = transform.localScale; sz_11.y = height*1.0f; transform.localScale = sz_11;
		yield return new WaitForSeconds(0.2f);

		swingFlag = false;
	}
}
