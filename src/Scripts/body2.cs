/*
 * Draws and animates a character's body sprite, with the character's data read from the gameMain
 * and charaData components on mainCamera, so mainCamera must carry both. Update starts the
 * BodySwing coroutine whenever matchStatus is 0 and no swing is running, and calls ShowSelect
 * while gameScene is 9. CharaUpdate loads the body sprite sheet and scale for the current
 * character. ShowSelect and ShowChange then swap the outfit sprite, with showSelectFlag,
 * showChangeFlag and showFashionPrevious shared between them. The Hit coroutines tilt the body
 * briefly, and Visible and Unvisible toggle sprite alpha.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class body2 : MonoBehaviour
{
	public int charaID2;

	public int charaBodyType;

	/// <summary>
	/// Base uniform x/y scale; BodySwing multiplies it by its rate tables rather than by the
	/// current scale, so the swing never compounds.
	/// </summary>
	public float charaBodyScale;

	/// <summary>
	/// Base local y position, also scaled each swing step.
	/// </summary>
	public float charaBodyOffset;

	public Sprite[] selfSprite;

	/// <summary>
	/// True while BodySwing runs; it keeps Update from starting a second overlapping swing every
	/// frame.
	/// </summary>
	public bool swingFlag;

	/// <summary>
	/// Set to 1 unless the mode 2 / scene 4 branch in CharaUpdate reads it from charaData.
	/// </summary>
	public int charaAvailable;

	public bool showChangeFlag;

	public bool showSelectFlag;

	public int showFashion;

	/// <summary>
	/// Last outfit index shown, so ShowSelect never picks the same outfit twice in a row.
	/// </summary>
	public int showFashionPrevious;

	public GameObject mainCamera;

	public GameObject c2;

	public body2()
	{
	}

	public void Start()
	{
	}

	public void Update()
	{
		gameMain gameMain2 = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (!swingFlag && gameMain2.matchStatus == 0)
		{
			// The coroutine lasts 0.4 s, so in state 0 a new swing starts on the first frame after
			// the previous one clears swingFlag.
			StartCoroutine_Auto(BodySwing());
		}
		// Both flags must be clear, so while ShowChange holds its 5 s pause, no new selection is
		// attempted.
		if (gameMain2.gameScene == 9 && !showSelectFlag && !showChangeFlag)
		{
			ShowSelect();
		}
	}

	public System.Collections.IEnumerator CharaUpdate()
	{
		// The sprite is hidden at alpha 0 while position, scale and sprite are replaced, then
		// shown again after a short wait.
		int a = 0;
		Color _color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float _a = (float)a;
		Color _color2 = _color;
		_color2.a = _a;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = _color2;
		gameMain gameMain2 = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		charaID2 = gameMain2.charaID2;
		charaData charaData2 = (charaData)mainCamera.GetComponent(typeof(charaData));
		// charaID2 indexes the charaData arrays directly, so it must be within their bounds.
		charaBodyType = charaData2.charaBodyType[charaID2];
		charaBodyScale = charaData2.charaBodyScale[charaID2];
		charaBodyOffset = charaData2.charaBodyOffset[charaID2];
		float _y = charaBodyOffset;
		Vector3 _localPosition = base.transform.localPosition;
		float y = (_localPosition.y = _y);
		Vector3 localPosition = (base.transform.localPosition = _localPosition);
		float _x = charaBodyScale;
		Vector3 _localScale = base.transform.localScale;
		float x = (_localScale.x = _x);
		Vector3 localScale = (base.transform.localScale = _localScale);
		float _y2 = charaBodyScale;
		Vector3 _localScale2 = base.transform.localScale;
		float y2 = (_localScale2.y = _y2);
		Vector3 localScale2 = (base.transform.localScale = _localScale2);
		// Types 0 and -1 index the sheet by the outfit values in gameMain; types 1 to 80 pick one
		// of five 16-sprite sheets, and any other value keeps the current sprite.
		if (charaBodyType == 0)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies1");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[gameMain2.HiyokoFashionU];
			showFashionPrevious = gameMain2.HiyokoFashionU;
		}
		else if (charaBodyType == -1)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies2");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[gameMain2.HiyokoFashionO];
			showFashionPrevious = gameMain2.HiyokoFashionO;
		}
		else if (charaBodyType >= 1 && charaBodyType <= 16)
		{
			// Example: type 20 falls in 17 to 32, loads EnemyBodies2 and uses index (20-1)%16 = 3;
			// type 1 gives 0 and type 16 gives 15.
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies1");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaBodyType - 1) % 16];
		}
		else if (charaBodyType >= 17 && charaBodyType <= 32)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies2");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaBodyType - 1) % 16];
		}
		else if (charaBodyType >= 33 && charaBodyType <= 48)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies3");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaBodyType - 1) % 16];
		}
		else if (charaBodyType >= 49 && charaBodyType <= 64)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies4");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaBodyType - 1) % 16];
		}
		else if (charaBodyType >= 65 && charaBodyType <= 80)
		{
			selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies5");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[(charaBodyType - 1) % 16];
		}
		// Alpha comes back after 0.02 s; the colour is then replaced outright below, and new
		// Color(r,g,b) has alpha 1.
		yield return new WaitForSeconds(0.02f);
		int a2 = 1;
		Color _color3 = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float _a2 = (float)a2;
		Color _color4 = _color3;
		_color4.a = _a2;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = _color4;
		// In this mode and scene, characters that are not available are drawn solid black instead
		// of white.
		if (gameMain2.modeSelect == 2 && gameMain2.gameScene == 4)
		{
			charaAvailable = charaData2.charaAvailable[charaID2];
			if (charaAvailable == 1)
			{
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = new Color(1f, 1f, 1f);
			}
			else
			{
				((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = new Color(0f, 0f, 0f);
			}
		}
		else
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = new Color(1f, 1f, 1f);
			charaAvailable = 1;
		}
	}

	public System.Collections.IEnumerator BodySwing()
	{
		swingFlag = true;
		// Eight steps of 0.05 s each. At step 3 the scales are exactly charaBodyScale and y is 0.9
		// of the offset; y always stays between 0.72 and 0.96 of charaBodyOffset.
		float[] offsetRates = { 0.72f, 0.78f, 0.84f, 0.9f, 0.96f, 0.9f, 0.84f, 0.78f };
		float[] heightRates = { 0.88f, 0.92f, 0.96f, 1f, 1.04f, 1.08f, 1.04f, 1f };
		float[] widthRates = { 1.08f, 1.04f, 1.02f, 1f, 0.98f, 0.96f, 0.98f, 1f };
		// Width rates move opposite to height rates, so the body squashes wide as it drops and
		// stretches tall as it rises.
		for (int i = 0; i < offsetRates.Length; i++)
		{
			Vector3 _position = base.transform.localPosition;
			_position.y = charaBodyOffset * offsetRates[i];
			base.transform.localPosition = _position;
			Vector3 _scale = base.transform.localScale;
			_scale.y = charaBodyScale * heightRates[i];
			_scale.x = charaBodyScale * widthRates[i];
			base.transform.localScale = _scale;
			yield return new WaitForSeconds(0.05f);
		}
		swingFlag = false;
	}

	/// <summary>
	/// HitS, HitM and HitL write the z component of the local rotation quaternion (-0.05, -0.1,
	/// -0.15), hold it for 0.2, 0.4 or 0.6 s, then write 0 back.
	/// </summary>
	public System.Collections.IEnumerator HitS()
	{
		float _z = -0.05f;
		Quaternion _localRotation = base.transform.localRotation;
		float z = (_localRotation.z = _z);
		Quaternion localRotation = (base.transform.localRotation = _localRotation);
		yield return new WaitForSeconds(0.2f);
		int _z2 = 0;
		Quaternion _localRotation2 = base.transform.localRotation;
		float z2 = (_localRotation2.z = _z2);
		Quaternion localRotation2 = (base.transform.localRotation = _localRotation2);
	}

	public System.Collections.IEnumerator HitM()
	{
		float _z = -0.1f;
		Quaternion _localRotation = base.transform.localRotation;
		float z = (_localRotation.z = _z);
		Quaternion localRotation = (base.transform.localRotation = _localRotation);
		yield return new WaitForSeconds(0.4f);
		int _z2 = 0;
		Quaternion _localRotation2 = base.transform.localRotation;
		float z2 = (_localRotation2.z = _z2);
		Quaternion localRotation2 = (base.transform.localRotation = _localRotation2);
	}

	public System.Collections.IEnumerator HitL()
	{
		float _z = -0.15f;
		Quaternion _localRotation = base.transform.localRotation;
		float z = (_localRotation.z = _z);
		Quaternion localRotation = (base.transform.localRotation = _localRotation);
		yield return new WaitForSeconds(0.6f);
		int _z2 = 0;
		Quaternion _localRotation2 = base.transform.localRotation;
		float z2 = (_localRotation2.z = _z2);
		Quaternion localRotation2 = (base.transform.localRotation = _localRotation2);
	}

	public void ShowSelect()
	{
		showSelectFlag = true;
		charaData charaData2 = (charaData)mainCamera.GetComponent(typeof(charaData));
		// Range with ints excludes the upper bound, so any index of fashionAvailableO can be
		// drawn; this local shadows the field until it is copied below.
		int showFashion = UnityEngine.Random.Range(0, charaData2.fashionAvailableO.Length);
		// On a miss (unavailable or same as before) nothing changes, and the next Update frame in
		// scene 9 draws again.
		if (charaData2.fashionAvailableO[showFashion] == 1 && showFashion != showFashionPrevious)
		{
			this.showFashion = showFashion;
			StartCoroutine_Auto(ShowChange());
			// Cleared at once in both branches, so this flag only guards within one call;
			// showChangeFlag is what blocks repeats afterwards.
			showSelectFlag = false;
		}
		else
		{
			showSelectFlag = false;
		}
	}

	public System.Collections.IEnumerator ShowChange()
	{
		// Blocks Update from calling ShowSelect until the whole change cycle, about 5.5 s, ends.
		showChangeFlag = true;
		gameMain gameMain2 = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		carten2 curtain = (carten2)c2.GetComponent(typeof(carten2));
		if (gameMain2.gameScene == 9)
		{
			StartCoroutine_Auto(curtain.Extend());
		}
		// Half a second for the curtain before the sprite swap; if the scene has left 9 by then,
		// the swap is skipped and the flag cleared.
		yield return new WaitForSeconds(0.5f);
		if (gameMain2.gameScene == 9)
		{
			// Outfits always come from the HiyokoBodies2 sheet, the same one CharaUpdate uses for
			// body type -1.
			selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies2");
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = selfSprite[showFashion];
			// Requires an object named HeadP2 with a head2 component in the scene, so the head
			// changes together with the body.
			head2 head = (head2)GameObject.Find("HeadP2").GetComponent(typeof(head2));
			head.ShowChange();
			showFashionPrevious = showFashion;
			yield return new WaitForSeconds(5f);
		}
		showChangeFlag = false;
	}

	/// <summary>
	/// Visible and Unvisible change only alpha (1 or 0), keeping the current RGB, such as the black
	/// of an unavailable character.
	/// </summary>
	public void Visible()
	{
		int a = 1;
		Color _color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float _a = (float)a;
		Color _color2 = _color;
		_color2.a = _a;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = _color2;
	}

	public void Unvisible()
	{
		int a = 0;
		Color _color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
		float _a = (float)a;
		Color _color2 = _color;
		_color2.a = _a;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = _color2;
	}

	public void Main()
	{
	}
}
