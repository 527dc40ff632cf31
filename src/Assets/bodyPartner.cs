/*
 * Fits a body sprite to the partner of the current character. CharaUpdate first makes the sprite
 * transparent. It then reads that partner's body type, scale and offset from charaData on
 * mainCamera, moves and scales the transform, and picks a sprite from a sheet chosen by body type.
 * After 0.02 s it makes the sprite opaque again.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class bodyPartner : MonoBehaviour
{
	public int charaID1;
	public int charaBodyType;

	public float charaBodyScale;
	public float charaBodyOffset;
	public Sprite[] selfSprite;

	public GameObject mainCamera;

	public virtual IEnumerator CharaUpdate()
	{
		var hiddenAlpha = 0;
		var hiddenColor = GetComponent<SpriteRenderer>().color;
		hiddenColor.a = hiddenAlpha;
		GetComponent<SpriteRenderer>().color = hiddenColor;

		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		var charaData = (charaData)mainCamera.GetComponent(typeof(charaData));

		charaID1 = gameMain.charaID1;
		// Ids 0 and 1 are swapped, so the other one of that pair is drawn; every other id indexes
		// the charaData arrays as it stands and must lie within them.
		if (charaID1 == 1)
		{
			charaID1 = 0;
		}
		else if (charaID1 == 0)
		{
			charaID1 = 1;
		}
		charaBodyType = charaData.charaBodyType[charaID1];
		charaBodyScale = charaData.charaBodyScale[charaID1];
		charaBodyOffset = charaData.charaBodyOffset[charaID1];

		var offsetY = charaBodyOffset;
		var position = transform.localPosition;
		position.y = offsetY;
		transform.localPosition = position;

		// x and y both get charaBodyScale, so the body scales evenly; z keeps its value.
		var scaleX = charaBodyScale;
		var scaleVecX = transform.localScale;
		scaleVecX.x = scaleX;
		transform.localScale = scaleVecX;

		var scaleY = charaBodyScale;
		var scaleVecY = transform.localScale;
		scaleVecY.y = scaleY;
		transform.localScale = scaleVecY;

		// Types 0 and -1 take the index from a fashion field of gameMain; a type above 80 or below
		// -1 sets no sprite, so the previous sprite comes back into view.
		if (charaBodyType == 0)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies1");
			GetComponent<SpriteRenderer>().sprite = selfSprite[gameMain.HiyokoFashionU];
		}
		else if (charaBodyType == -1)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies2");
			GetComponent<SpriteRenderer>().sprite = selfSprite[gameMain.HiyokoFashionO];
		}
		else if (charaBodyType >= 1 && charaBodyType <= 16)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies1");
			// Each enemy sheet holds 16 bodies: type 20 goes to EnemyBodies2 at (20 - 1) % 16 = 3,
			// and type 16 goes to EnemyBodies1 at 15.
			GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
		}
		else if (charaBodyType >= 17 && charaBodyType <= 32)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies2");
			GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
		}
		else if (charaBodyType >= 33 && charaBodyType <= 48)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies3");
			GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
		}
		else if (charaBodyType >= 49 && charaBodyType <= 64)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies4");
			GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
		}
		else if (charaBodyType >= 65 && charaBodyType <= 80)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies5");
			GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
		}

		// The body stays transparent until this 0.02 s of scaled time has passed; only then does
		// alpha return to 1.
		yield return new WaitForSeconds(0.02f);
		var shownAlpha = 1;
		var shownColor = GetComponent<SpriteRenderer>().color;
		shownColor.a = shownAlpha;
		GetComponent<SpriteRenderer>().color = shownColor;
	}
}
