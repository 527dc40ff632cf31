/*
 * Animates a letter object that appears by unfolding sideways and removes itself at a given scene
 * step. Awake stores the authored scale, places the object at local (1.5, 1.5, -9) with zero
 * scale, and starts Effect1 at once. Effect1 restores full height, waits 0.5 s, then widens x in
 * ten even steps up to full width. Update destroys the object when gameMain.gameScene is 18 and
 * the EffectManager's sceneSub is 10.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class letter : MonoBehaviour {
	public float width;
	public float height;
	public float scale1;
	public float scale2;
	public float scale3;
	public bool swingFlag;
	public bool effectFlag1;
	public bool effectFlag2;

	public virtual void Awake () {
		// Read before the scale is zeroed below; Effect1 depends on these holding the authored
		// size.
		width = transform.localScale.x;
		height = transform.localScale.y;
		Vector3 pos = transform.localPosition;
		pos.x = 1.5f;
		pos.y = 1.5f;
		pos.z = -9f;
		transform.localPosition = pos;
		Vector3 scale = transform.localScale;
		scale.x = 0;
		scale.y = 0;
		transform.localScale = scale;
		StartCoroutine(Effect1());
	}

	public virtual void Update () {
		gameMain main = GameObject.Find("Main Camera").GetComponent<gameMain>();
		effectManager effects = GameObject.Find("EffectManager").GetComponent<effectManager>();
		// Both objects are found by name every frame, and this check runs even while Effect1 is
		// still unfolding; destroying the object ends that coroutine with it.
		if (main.gameScene == 18 && effects.sceneSub == 10) Destroy(gameObject);
	}

	public virtual IEnumerator Effect1 () {
		Vector3 scale = transform.localScale;
		scale.y = height;
		transform.localScale = scale;
		yield return new WaitForSeconds(0.5f);
		scale = transform.localScale;
		// x grows by a tenth of width each step: with width 2, x goes 0.2, 0.4 and so on up to
		// 2.0, over about 0.2 s.
		scale.x = (width * 0.1f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
		scale = transform.localScale;
		scale.x = (width * 0.2f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
		scale = transform.localScale;
		scale.x = (width * 0.3f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
		scale = transform.localScale;
		scale.x = (width * 0.4f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
		scale = transform.localScale;
		scale.x = (width * 0.5f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
		scale = transform.localScale;
		scale.x = (width * 0.6f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
		scale = transform.localScale;
		scale.x = (width * 0.7f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
		scale = transform.localScale;
		scale.x = (width * 0.8f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
		scale = transform.localScale;
		scale.x = (width * 0.9f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
		scale = transform.localScale;
		scale.x = (width * 1.0f);
		transform.localScale = scale;
		yield return new WaitForSeconds(0.02f);
	}
}
