/*
 * Draws one character's head sprite and bobs it up and down on a result screen. CharaUpdate copies
 * the head type, scale and vertical offset for charaID1 from the charaData component on
 * mainCamera, picks the matching sprite sheet and frame, then tints the head white or black from
 * charaData.charaAvailable. Update reads gameMain.gameScene every frame; in scene 9 with an
 * available character it keeps HeadSwing running, otherwise it shrinks the head to zero size.
 * HeadSwing relies on the scale and offset fields that CharaUpdate fills in, so until that has run
 * they stay 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class headPaku : MonoBehaviour
{
	/// <summary>
	/// Index into the charaData arrays (charaHeadType, charaHeadScale, charaHeadOffset,
	/// charaAvailable).
	/// </summary>
	public int charaID1;
	public int charaHeadType;
	public float charaHeadScale;
	public float charaHeadOffset;
	public Sprite[] selfSprite;
	/// <summary>
	/// True while a HeadSwing coroutine is running, so Update does not start a second one.
	/// </summary>
	public bool swingFlag;
	/// <summary>
	/// Copied from charaData at the end of CharaUpdate; 1 allows the swing and a white tint.
	/// </summary>
	public int charaAvailable;
	public GameObject mainCamera;

	public virtual void Start () 
	{
	}

	public virtual void Update () 
	{
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		// Both conditions are needed for the head to show; if either fails, the else branch hides
		// it every frame.
		if(gameMain.gameScene == 9 && charaAvailable == 1)
		{
			if(!swingFlag)
			{
				// The coroutine sets swingFlag before its first yield, so the check above already
				// blocks the next frame.
				StartCoroutine_Auto(HeadSwing());
			}
		}
		else
		{
			// Zero x and y scale hides the head without disabling the object; HeadSwing restores
			// the scale when it starts again.
			Vector3 headScale = transform.localScale;
			headScale.x = 0;
			transform.localScale = headScale;
			headScale = transform.localScale;
			headScale.y = 0;
			transform.localScale = headScale;
		}
	}

	public virtual IEnumerator CharaUpdate ()
	{
		// The head is made fully transparent while its sprite is swapped and shown again after the
		// short wait below.
		Color headColor = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		headColor.a = 0;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = headColor;
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));
		charaHeadType = charaData.charaHeadType[charaID1];
		charaHeadScale = charaData.charaHeadScale[charaID1];
		charaHeadOffset = charaData.charaHeadOffset[charaID1];
		Vector3 headPosition = transform.localPosition;
		headPosition.y = charaHeadOffset;
		transform.localPosition = headPosition;
		Vector3 headScale = transform.localScale;
		headScale.x = charaHeadScale;
		transform.localScale = headScale;
		headScale = transform.localScale;
		headScale.y = charaHeadScale;
		transform.localScale = headScale;
		// Type 0 and -1 take a frame chosen by gameMain.HiyokoFashionU or HiyokoFashionO; types 1
		// to 80 pick one of five 16-frame enemy sheets, and (charaHeadType-1) % 16 gives the
		// frame, e.g. type 20 loads EnemyHeads2 frame 3. Any other type keeps the previous sprite.
		if(charaHeadType == 0)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoHeads1");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[gameMain.HiyokoFashionU];
		}
		else if(charaHeadType == -1)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoHeads2");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[gameMain.HiyokoFashionO];
		}
		else if(charaHeadType >= 1 && charaHeadType <= 16)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads1");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaHeadType-1) % 16];
		}
		else if(charaHeadType >= 17 && charaHeadType <= 32)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads2");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaHeadType-1) % 16];
		}
		else if(charaHeadType >= 33 && charaHeadType <= 48)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads3");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaHeadType-1) % 16];
		}
		else if(charaHeadType >= 49 && charaHeadType <= 64)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads4");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaHeadType-1) % 16];
		}
		else if(charaHeadType >= 65 && charaHeadType <= 80)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads5");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaHeadType-1) % 16];
		}
		// After the wait the alpha is set back to 1, though the tint below replaces the whole
		// colour anyway.
		yield return new WaitForSeconds(0.02f);
		headColor = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		headColor.a = 1;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = headColor;
		charaAvailable = charaData.charaAvailable[charaID1];
		// An available character gets a plain white tint; any other value paints the sprite black
		// as a silhouette.
		if(charaAvailable == 1)
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = new Color(1,1,1);
		}
		else
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = new Color(0,0,0);
		}
	}

	public virtual IEnumerator HeadSwing ()
	{
		swingFlag = true;
		// Resetting scale here undoes the zero scale that Update applies outside scene 9.
		Vector3 headScale = transform.localScale;
		headScale.x = charaHeadScale;
		transform.localScale = headScale;
		headScale = transform.localScale;
		headScale.y = charaHeadScale;
		transform.localScale = headScale;
		Vector3 headPosition = transform.localPosition;
		// The head rises through offset multipliers 1, 1.08, 1.12, 1.16 to 1.2 and comes back down
		// to 1.08, one step every 0.05 s, about 0.35 s per cycle.
		headPosition.y = charaHeadOffset * 1f;
		transform.localPosition = headPosition;
		yield return new WaitForSeconds(0.05f);
		headPosition = transform.localPosition;
		headPosition.y = charaHeadOffset * 1.08f;
		transform.localPosition = headPosition;
		yield return new WaitForSeconds(0.05f);
		headPosition = transform.localPosition;
		headPosition.y = charaHeadOffset * 1.12f;
		transform.localPosition = headPosition;
		yield return new WaitForSeconds(0.05f);
		headPosition = transform.localPosition;
		headPosition.y = charaHeadOffset * 1.16f;
		transform.localPosition = headPosition;
		yield return new WaitForSeconds(0.05f);
		headPosition = transform.localPosition;
		headPosition.y = charaHeadOffset * 1.2f;
		transform.localPosition = headPosition;
		yield return new WaitForSeconds(0.05f);
		headPosition = transform.localPosition;
		headPosition.y = charaHeadOffset * 1.16f;
		transform.localPosition = headPosition;
		yield return new WaitForSeconds(0.05f);
		headPosition = transform.localPosition;
		headPosition.y = charaHeadOffset * 1.12f;
		transform.localPosition = headPosition;
		yield return new WaitForSeconds(0.05f);
		headPosition = transform.localPosition;
		headPosition.y = charaHeadOffset * 1.08f;
		transform.localPosition = headPosition;
		// Clearing the flag lets Update start the next cycle on the following frame, so the bob
		// repeats for as long as its conditions hold.
		swingFlag = false;
	}

	public virtual void Main ()
	{
	}
}
