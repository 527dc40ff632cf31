/*
 * Shows the head image for the item in the purchase confirmation box. For fashion type 1 or 2, the
 * CharaUpdate coroutine loads every sprite under Sprites/HiyokoHeads1 or Sprites/HiyokoHeads2 from
 * Resources. It picks the sprite at buyFashionID and makes it opaque after 0.02 seconds. Any other
 * type only makes the image transparent.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class buyFashionHead : MonoBehaviour {
	public Sprite[] selfSprite;
	public int selfID;

	void Start() {
	}

	void Update() {
	}

	// 選ばれている種類の頭画像を読み込んで表示する
	public IEnumerator CharaUpdate() {
		buyConfirmationBox confirmationBox = GameObject.Find("BuyConfirmationBox").GetComponent<buyConfirmationBox>();
		Image image = GetComponent<Image>();
		if (confirmationBox.buyFashionType == 1) {
			SetAlpha(image, 0);
			image.color = new Color(1, 1, 1, 0);
			selfID = confirmationBox.buyFashionID;
			// The sprites are loaded again on every call. buyFashionID must be a valid index into
			// this array, or the indexer throws, the coroutine stops and the image stays
			// transparent.
			selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoHeads1");
			image.sprite = selfSprite[selfID];
			yield return new WaitForSeconds(0.02f);
			SetAlpha(image, 1);
		} else if (confirmationBox.buyFashionType == 2) {
			SetAlpha(image, 0);
			image.color = new Color(1, 1, 1, 0);
			selfID = confirmationBox.buyFashionID;
			selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoHeads2");
			image.sprite = selfSprite[selfID];
			yield return new WaitForSeconds(0.02f);
			SetAlpha(image, 1);
		} else {
			SetAlpha(image, 0);
		}
	}

	/// <summary>
	/// Rewrites only the alpha of the Image colour and keeps its RGB.
	/// </summary>
	private static void SetAlpha(Image image, float alpha) {
		Color color = image.color;
		color.a = alpha;
		image.color = color;
	}
}
