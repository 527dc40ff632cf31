/*
 * Spawns a brief pushing body for player 2: on wake it copies player 2's power from ShadowP2 into
 * its mass and into a force three times larger. The force is aimed as a unit vector at ShadowP1.
 * FixedUpdate pushes along that direction until the body is destroyed.
 */
using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;
	
	[System.Serializable]
	public class chopSuka2 : MonoBehaviour
	{
		public float charaPower;
		public float chopPower;
		float chopPowerRate;

		public Vector2 p1Direction;
		
		public chopSuka2()
		{
			chopPowerRate = 3;
		}

		public virtual void Awake()
		{
			// The timed destroy is queued first, so the body lasts at most 0.1 s even if nothing
			// is hit.
			Object.Destroy(gameObject, 0.1f);
			GetParameters();
		}

		public virtual void FixedUpdate()
		{
			    GetComponent<Rigidbody2D>().AddForce(p1Direction * chopPower, ForceMode2D.Force);
		}

		public virtual void GetParameters()
		{
			shadow2 script = ((shadow2) GameObject.Find("ShadowP2").GetComponent(typeof(shadow2)));
			charaPower = script.charaPower2;
			// For example, power 2 gives mass 2 and force 6.
			chopPower = charaPower * chopPowerRate;
			GetComponent<Rigidbody2D>().mass = charaPower;

			//直線的に基準の相手を発見
			GameObject targetObj = GameObject.Find("ShadowP1");
			Vector3 relativePos = targetObj.transform.localPosition - transform.localPosition;			
          
			float dist = relativePos.magnitude;
			// The direction is computed once here, so later moves of ShadowP1 do not re-aim the
			// push.
			Vector3 dir = relativePos / dist; 
			this.p1Direction = dir;
		}

		// コリジョン検知 --------------------
		public virtual System.Collections.IEnumerator OnCollisionEnter2D(Collision2D col)
		{
			if (col.gameObject.tag == "Shadow1")
			{
				// The short wait lets the push act on the Shadow1 body before removal.
				yield return new WaitForSeconds(0.05f);
				Object.Destroy(gameObject);
			}

		}

		// トリガー検知 --------------------	
		public virtual void OnTriggerEnter2D(Collider2D col)
		{
			if (col.tag == "Out")
			{
				Object.Destroy(gameObject);
			}
		}

		public virtual void Main()
		{
		}
	}
