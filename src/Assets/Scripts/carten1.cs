/*
 * Animates a curtain sprite. Awake stores the editor scale and collapses the sprite to zero. The
 * Extend coroutine opens it to full width, grows its height in 20 percent steps, holds it for one
 * second, then shrinks it the same way and collapses the width. Update works separately and shows
 * the sprite by alpha only while gameMain.gameScene is 9.
 */
using System.Collections;
using UnityEngine;

public class carten1 : MonoBehaviour {
	public float width;
	public float height;
	public GameObject mainCamera;

	// 元の大きさを覚えてから畳んでおく
	void Awake() {
		// Width and height must be read before the scale is zeroed below, since Extend scales back
		// toward them.
		width = transform.localScale.x;
		height = transform.localScale.y;
		SetScaleX(0);
		SetScaleY(0);
	}

	// 特定のシーンの時だけ表示する
	void Update() {
		gameMain game = mainCamera.GetComponent<gameMain>();
		SpriteRenderer spriteRenderer = GetComponent<SpriteRenderer>();
		Color color = spriteRenderer.color;
		// Alpha is rewritten every frame, so the curtain stays invisible outside scene 9 even
		// while Extend is running.
		if (game.gameScene == 9) {
			color.a = 1;
		} else {
			color.a = 0;
		}
		spriteRenderer.color = color;
	}

	// 幕を縦に開いて、しばらくしてから閉じる
	public IEnumerator Extend() {
		SetScaleY(0);
		SetScaleX(width);
		// Each step waits 0.05 seconds, so opening takes about a quarter second. With height 2,
		// scale y goes 0.4, 0.8, 1.2, 1.6, 2.
		yield return new WaitForSeconds(0.05f);
		SetScaleY(height * 0.2f);
		yield return new WaitForSeconds(0.05f);
		SetScaleY(height * 0.4f);
		yield return new WaitForSeconds(0.05f);
		SetScaleY(height * 0.6f);
		yield return new WaitForSeconds(0.05f);
		SetScaleY(height * 0.8f);
		yield return new WaitForSeconds(0.05f);
		SetScaleY(height * 1f);
		// The curtain stays fully open for one second before closing.
		yield return new WaitForSeconds(1f);
		SetScaleY(height * 0.8f);
		yield return new WaitForSeconds(0.05f);
		SetScaleY(height * 0.6f);
		yield return new WaitForSeconds(0.05f);
		SetScaleY(height * 0.4f);
		yield return new WaitForSeconds(0.05f);
		SetScaleY(height * 0.2f);
		yield return new WaitForSeconds(0.05f);
		SetScaleY(height * 0);
		yield return new WaitForSeconds(0.05f);
		// Width is zeroed last, which leaves the curtain collapsed on both axes as after Awake.
		SetScaleX(0);
	}

	/// <summary>
	/// localScale can only be assigned as a whole Vector3, so one axis is changed on a copy and the
	/// others are kept.
	/// </summary>
	private void SetScaleX(float value) {
		Vector3 scale = transform.localScale;
		scale.x = value;
		transform.localScale = scale;
	}

	private void SetScaleY(float value) {
		Vector3 scale = transform.localScale;
		scale.y = value;
		transform.localScale = scale;
	}
}
