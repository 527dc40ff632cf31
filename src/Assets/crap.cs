/*
 * Plays a pop-in effect. On start it sets the scale to zero at z = -3 with a small random rotation
 * and full alpha. Each frame it then fades linearly over 0.6 s, grows back toward its starting x
 * scale, and destroys itself when time runs out.
 */
using UnityEngine;

	[System.Serializable]
	public class crap : MonoBehaviour
	{
		float initialAlpha;
		float lifeTime;
		public float leftTime;
		public float initialScale;

		public crap()
		{
			initialAlpha = 1f;
			lifeTime = 0.6f;
		}

		public virtual void Start()
		{
			// Only the x scale is saved, so growth stops on x alone.
			initialScale = transform.localScale.x;
			float randRotZ;
			Vector3 startScale = transform.localScale;
			startScale.x = 0;
			transform.localScale = startScale;
			startScale = transform.localScale;
			startScale.y = 0;
			transform.localScale = startScale;
			Vector3 startPos = transform.localPosition;
			startPos.z = -3;
			transform.localPosition = startPos;
			leftTime = lifeTime;
			randRotZ = Random.Range(-0.2f, 0.2f);
			Quaternion startRot = transform.localRotation;
			// Writes a value in [-0.2, 0.2] directly into the z component of the rotation
			// quaternion.
			startRot.z = randRotZ;
			transform.localRotation = startRot;
			float alpha = initialAlpha;
			var c = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
			c.a = alpha;
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = c;
		}

		public virtual void Update()
		{
			leftTime -= Time.deltaTime;
			// For example, 0.45 s in, leftTime is 0.15, which gives alpha 0.25.
			float alpha = initialAlpha * leftTime / lifeTime;
			var c = ((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color;
			c.a = alpha;
			((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).color = c;
			if (transform.localScale.x < initialScale)
			{
				// x grows 8 per second and y 6, so with initialScale 1, x stops after about 0.125
				// s with y near 0.75.
				float nowScaleX = transform.localScale.x + Time.deltaTime * 8;
				Vector3 nowScale = transform.localScale;
				nowScale.x = nowScaleX;
				transform.localScale = nowScale;
				float nowScaleY = transform.localScale.y + Time.deltaTime * 6;
				nowScale = transform.localScale;
				nowScale.y = nowScaleY;
				transform.localScale = nowScale;
			}
			if (leftTime <= 0)
			{
				Object.Destroy(gameObject);
			}
		}

		public virtual void Main()
		{
		}
	}
