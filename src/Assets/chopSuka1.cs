/*
 * Spawns a brief pushing body for player 1: on wake it copies player 1's power from ShadowP1 into
 * its mass and into a force three times larger. The force is aimed as a unit vector at ShadowP2.
 * FixedUpdate pushes along that direction until the body is destroyed.
 */
using UnityEngine;
	using System.Collections;
	using System.Collections.Generic;
	
	[System.Serializable]
	public class chopSuka1 : MonoBehaviour
	{
		public float charaPower;
		public float chopPower;
		float chopPowerRate;

		public Vector2 p2Direction;
		
		public chopSuka1()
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
			    GetComponent<Rigidbody2D>().AddForce(p2Direction * chopPower, ForceMode2D.Force);
		}

		public virtual void GetParameters()
		{
			shadow1 script = ((shadow1) GameObject.Find("ShadowP1").GetComponent(typeof(shadow1)));
			charaPower = script.charaPower1;
			// For example, power 2 gives mass 2 and force 6.
			chopPower = charaPower * chopPowerRate;
			GetComponent<Rigidbody2D>().mass = charaPower;

			//直線的に基準の相手を発見
			GameObject targetObj = GameObject.Find("ShadowP2");
			Vector3 relativePos = targetObj.transform.localPosition - transform.localPosition;			
          
			float dist = relativePos.magnitude;
			// The direction is computed once here, so later moves of ShadowP2 do not re-aim the
			// push.
			Vector3 dir = relativePos / dist; 
			this.p2Direction = dir;
		}

		// コリジョン検知 --------------------
		public virtual System.Collections.IEnumerator OnCollisionEnter2D(Collision2D col)
		{
			if (col.gameObject.tag == "Shadow2")
			{
				// The short wait lets the push act on the Shadow2 body before removal.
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
