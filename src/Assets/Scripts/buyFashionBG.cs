/*
 * Shows the background image for the item in the purchase confirmation box. When the box's fashion
 * type is 3, CharaUpdate picks one of eight assigned sprites by buyFashionID and makes the image
 * opaque after a short wait. For other types it only makes the image transparent. CharaUpdate is a
 * coroutine, so calling it without StartCoroutine runs none of its body.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class buyFashionBG : MonoBehaviour {
	public Sprite selfSprite1;
	public Sprite selfSprite2;
	public Sprite selfSprite3;
	public Sprite selfSprite4;
	public Sprite selfSprite5;
	public Sprite selfSprite6;
	public Sprite selfSprite7;
	public Sprite selfSprite8;
	public int selfID;

	void Start() {
	}

	void Update() {
	}

	// 背景が選ばれている時だけ画像を差し替えて表示する
	public IEnumerator CharaUpdate() {
		buyConfirmationBox confirmationBox = GameObject.Find("BuyConfirmationBox").GetComponent<buyConfirmationBox>();
		Image image = GetComponent<Image>();
		if (confirmationBox.buyFashionType != 3) {
			SetAlpha(image, 0);
		} else {
			SetAlpha(image, 0);
			// Resets the tint to transparent white, dropping any earlier colour on the Image.
			image.color = new Color(1, 1, 1, 0);
			selfID = confirmationBox.buyFashionID;
			// IDs outside 0 to 7 match no branch, so the previous sprite stays and still becomes
			// visible.
			if (selfID == 0) image.sprite = selfSprite1;
			else if (selfID == 1) image.sprite = selfSprite2;
			else if (selfID == 2) image.sprite = selfSprite3;
			else if (selfID == 3) image.sprite = selfSprite4;
			else if (selfID == 4) image.sprite = selfSprite5;
			else if (selfID == 5) image.sprite = selfSprite6;
			else if (selfID == 6) image.sprite = selfSprite7;
			else if (selfID == 7) image.sprite = selfSprite8;
			// Alpha stays 0 for 0.02 seconds after the sprite is set, then the image is shown.
			yield return new WaitForSeconds(0.02f);
			SetAlpha(image, 1);
		}
	}

	/// <summary>
	/// Changes only the alpha and keeps the RGB. Color is a struct, so it has to be written back to
	/// image.color.
	/// </summary>
	private static void SetAlpha(Image image, float alpha) {
		Color color = image.color;
		color.a = alpha;
		image.color = color;
	}
}
