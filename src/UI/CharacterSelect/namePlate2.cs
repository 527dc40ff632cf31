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
		x1					= -270;
		x2					= -1000;

		y1 					= 230;
		y2 					= 500;

		speedIn 			= 1;
		speedOut			= 0.75f;

		width = this.transform.localScale.x;
		height = this.transform.localScale.y;

		float x = x2;
		Vector3 v = this.transform.localPosition;
		v.x = x;
		this.transform.localPosition = v;

		float y = y2;
		Vector3 u = this.transform.localPosition;
		u.y = y;
		this.transform.localPosition = u;
	}

	//Process per flame
	public virtual void Update ()
	{
		gameMain script_gameMain;
		script_gameMain = (gameMain)mainCamera.GetComponent( typeof(gameMain) );

		if (script_gameMain.gameScene == 4) {

			if( !swingFlag) StartCoroutine (Swing ());
			
			int z = 0;
			Vector3 vz = this.transform.localPosition;
			vz.z = z;
			this.transform.localPosition = vz;

			//Reach x1 and stop
			if ( !(this.transform.localPosition.x <= x1) ) {
				float image_x = x1;
				Vector3 image_x_v = this.transform.localPosition;
				image_x_v.x = image_x;
				this.transform.localPosition = image_x_v;

				float image_y = y1;
				Vector3 image_y_v = this.transform.localPosition;
				image_y_v.y = image_y;
				this.transform.localPosition = image_y_v;
				
			} else if ( !(this.transform.localPosition.x >= x1) ) {
				
				//Move (*)
				float _x = this.transform.localPosition.x + Time.deltaTime * speedIn * Mathf.Abs (x2 - x1);
				Vector3 _x_v = this.transform.localPosition;
				_x_v.x = _x;
				this.transform.localPosition = _x_v;

				float _y = this.transform.localPosition.y - Time.deltaTime * speedIn * Mathf.Abs (y2 - y1);
				Vector3 _y_v = this.transform.localPosition;
				_y_v.y = _y;
				this.transform.localPosition = _y_v;
			}

		} else {
			//Reach x2, stop, hide
			if (!(this.transform.localPosition.x > x2)) {

				int a = 0;
				Vector3 a_v = this.transform.localScale;
				a_v.x = a;
				this.transform.localScale = a_v;

				int b = 0;
				Vector3 b_v = this.transform.localScale;
				b_v.y = b;
				this.transform.localScale = b_v;

				float image_x = x2;
				Vector3 image_x_v = this.transform.localPosition;
				image_x_v.x = image_x;
				this.transform.localPosition = image_x_v;

				float image_y = y2;
				Vector3 image_y_v = this.transform.localPosition;
				image_y_v.y = image_y;
				this.transform.localPosition = image_y_v;

				swingFlag = false;
				
			} else if ( !(this.transform.localPosition.x <= x2) ) {

				//Move (*)
				float _x = this.transform.localPosition.x - Time.deltaTime * speedOut * Mathf.Abs (x2 - x1);
				Vector3 _x_v = this.transform.localPosition;
				_x_v.x = _x;
				this.transform.localPosition = _x_v;
			}
		}
	}

	//Simulate shaking
	public virtual IEnumerator Swing ()
	{
		swingFlag = true;

		var wdc = width*1.02f;
		var sz = transform.localScale; sz.x = wdc; transform.localScale = sz;
		var wdc_1 = height*0.98f;
		var sz_2 = transform.localScale; sz_2.y = wdc_1; transform.localScale = sz_2;
		yield return new WaitForSeconds(0.2f);

		var wdc_3 = width*1.04f;
		var sz_4 = transform.localScale; sz_4.x = wdc_3; transform.localScale = sz_4;
		var wdc_4 = height*0.96f;
		var sz_5 = transform.localScale; sz_5.y = wdc_4; transform.localScale = sz_5;
		yield return new WaitForSeconds(0.2f);

		var wdc_6 = width*1.02f;
		var sz_7 = transform.localScale; sz_7.x = wdc_6; transform.localScale = sz_7;
		var wdc_7 = height*0.98f;
		var sz_8 = transform.localScale; sz_8.y = wdc_7; transform.localScale = sz_8;
		yield return new WaitForSeconds(0.2f);

		var wdc_9 = width*1.0f;
		var sz_10 = transform.localScale; sz_10.x = wdc_9; transform.localScale = sz_10;
		var wdc_10 = height*1.0f;
		var sz_11 = transform.localScale; sz_11.y = wdc_10; transform.localScale = sz_11;
		yield return new WaitForSeconds(0.2f);

		swingFlag = false;
	}
}
