/*
 * Shows a short-lived popup sprite that fades out, widens toward its authored size and then
 * destroys itself. Start records the target scale, squashes the sprite and tilts it slightly.
 * Update then drives the fade and growth from the remaining lifetime.
 */
using UnityEngine;


[System.Serializable]
public class catText : MonoBehaviour {

	float initialAlpha = 1.0f, lifeTime = 1.5f;

	public float leftTime, initialScale;

	// Use this for initialization
	public virtual void Start () {
		// The authored x scale becomes the size Update grows toward.
		initialScale = transform.localScale.x;
		transform.localScale = new Vector3(1,2,transform.localScale.z);
		// z is set to -3 so the popup draws in front of objects at z 0.
		transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, -3);
		leftTime = lifeTime;

		// This writes the rotation quaternion's z component directly rather than an angle, and
		// gives each popup a slightly different tilt.
		float randRotZ = Random.Range (-0.1f, 0.1f);
		var rotation = transform.localRotation;
		rotation.z = randRotZ;
		transform.localRotation = rotation;

		var temp = GetComponent<SpriteRenderer> ().color;
		temp.a = initialAlpha;
		GetComponent<SpriteRenderer> ().color = temp;
	}
	
	// Update is called once per frame
	public virtual void Update ()
	{
		leftTime -= Time.deltaTime;
		// The fade is linear. With lifeTime 1.5, at 0.75 s left the alpha is 0.5.
		float alpha = initialAlpha * leftTime / lifeTime;

		var temp = GetComponent<SpriteRenderer> ().color;
		temp.a = alpha;
		GetComponent<SpriteRenderer> ().color = temp;

		// Both axes grow by 2 units per second, but only while x is below the recorded scale, so y
		// can stop above or below its own starting value.
		if (transform.localScale.x < initialScale) {
			transform.localScale = new Vector3(transform.localScale.x + Time.deltaTime * 2, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y + Time.deltaTime * 2, transform.localScale.z);
		}

		if (leftTime <= 0)
			Destroy (this.gameObject);
	}
}
