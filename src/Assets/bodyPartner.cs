using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class bodyPartner : MonoBehaviour
{
	public int charaID1;
	public int charaBodyType;

	public float charaBodyScale;
	public float charaBodyOffset;
	public Sprite[] selfSprite;

	public bool swingFlag;

	public GameObject mainCamera;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (gameMain.modeSelect == 1 && !swingFlag && gameMain.matchStatus == 0)
		{
			if (gameMain.gameScene == 2 || gameMain.gameScene == 4 || gameMain.gameScene == 5 || gameMain.gameScene == 6 || gameMain.gameScene == 7 || gameMain.gameScene == 13)
			{
				StartCoroutine_Auto(BodySwing());
			}
		}
	}

	public virtual IEnumerator CharaUpdate()
	{
		var hiddenAlpha = 0;
		var hiddenColor = GetComponent<SpriteRenderer>().color;
		hiddenColor.a = hiddenAlpha;
		GetComponent<SpriteRenderer>().color = hiddenColor;

		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		var charaData = (charaData)mainCamera.GetComponent(typeof(charaData));

		charaID1 = gameMain.charaID1;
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

		var scaleX = charaBodyScale;
		var scaleVecX = transform.localScale;
		scaleVecX.x = scaleX;
		transform.localScale = scaleVecX;

		var scaleY = charaBodyScale;
		var scaleVecY = transform.localScale;
		scaleVecY.y = scaleY;
		transform.localScale = scaleVecY;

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

		yield return new WaitForSeconds(0.02f);
		var shownAlpha = 1;
		var shownColor = GetComponent<SpriteRenderer>().color;
		shownColor.a = shownAlpha;
		GetComponent<SpriteRenderer>().color = shownColor;
	}

	public virtual IEnumerator BodySwing()
	{
		swingFlag = true;
		var offsetY1 = charaBodyOffset * 0.72f;
		var position1 = transform.localPosition;
		position1.y = offsetY1;
		transform.localPosition = position1;

		var scaleY1 = charaBodyScale * 0.88f;
		var scaleVecY1 = transform.localScale;
		scaleVecY1.y = scaleY1;
		transform.localScale = scaleVecY1;

		var scaleX1 = charaBodyScale * 1.08f;
		var scaleVecX1 = transform.localScale;
		scaleVecX1.x = scaleX1;
		transform.localScale = scaleVecX1;
		yield return new WaitForSeconds(0.05f);

		var offsetY2 = charaBodyOffset * 0.78f;
		var position2 = transform.localPosition;
		position2.y = offsetY2;
		transform.localPosition = position2;

		var scaleY2 = charaBodyScale * 0.92f;
		var scaleVecY2 = transform.localScale;
		scaleVecY2.y = scaleY2;
		transform.localScale = scaleVecY2;

		var scaleX2 = charaBodyScale * 1.04f;
		var scaleVecX2 = transform.localScale;
		scaleVecX2.x = scaleX2;
		transform.localScale = scaleVecX2;
		yield return new WaitForSeconds(0.05f);

		var offsetY3 = charaBodyOffset * 0.84f;
		var position3 = transform.localPosition;
		position3.y = offsetY3;
		transform.localPosition = position3;

		var scaleY3 = charaBodyScale * 0.96f;
		var scaleVecY3 = transform.localScale;
		scaleVecY3.y = scaleY3;
		transform.localScale = scaleVecY3;

		var scaleX3 = charaBodyScale * 1.02f;
		var scaleVecX3 = transform.localScale;
		scaleVecX3.x = scaleX3;
		transform.localScale = scaleVecX3;
		yield return new WaitForSeconds(0.05f);

		var offsetY4 = charaBodyOffset * 0.9f;
		var position4 = transform.localPosition;
		position4.y = offsetY4;
		transform.localPosition = position4;

		var scaleY4 = charaBodyScale * 1f;
		var scaleVecY4 = transform.localScale;
		scaleVecY4.y = scaleY4;
		transform.localScale = scaleVecY4;

		var scaleX4 = charaBodyScale * 1f;
		var scaleVecX4 = transform.localScale;
		scaleVecX4.x = scaleX4;
		transform.localScale = scaleVecX4;
		yield return new WaitForSeconds(0.05f);

		var offsetY5 = charaBodyOffset * 0.96f;
		var position5 = transform.localPosition;
		position5.y = offsetY5;
		transform.localPosition = position5;

		var scaleY5 = charaBodyScale * 1.04f;
		var scaleVecY5 = transform.localScale;
		scaleVecY5.y = scaleY5;
		transform.localScale = scaleVecY5;

		var scaleX5 = charaBodyScale * 0.98f;
		var scaleVecX5 = transform.localScale;
		scaleVecX5.x = scaleX5;
		transform.localScale = scaleVecX5;
		yield return new WaitForSeconds(0.05f);

		var offsetY6 = charaBodyOffset * 0.9f;
		var position6 = transform.localPosition;
		position6.y = offsetY6;
		transform.localPosition = position6;

		var scaleY6 = charaBodyScale * 1.08f;
		var scaleVecY6 = transform.localScale;
		scaleVecY6.y = scaleY6;
		transform.localScale = scaleVecY6;

		var scaleX6 = charaBodyScale * 0.96f;
		var scaleVecX6 = transform.localScale;
		scaleVecX6.x = scaleX6;
		transform.localScale = scaleVecX6;
		yield return new WaitForSeconds(0.05f);

		var offsetY7 = charaBodyOffset * 0.84f;
		var position7 = transform.localPosition;
		position7.y = offsetY7;
		transform.localPosition = position7;

		var scaleY7 = charaBodyScale * 1.04f;
		var scaleVecY7 = transform.localScale;
		scaleVecY7.y = scaleY7;
		transform.localScale = scaleVecY7;

		var scaleX7 = charaBodyScale * 0.98f;
		var scaleVecX7 = transform.localScale;
		scaleVecX7.x = scaleX7;
		transform.localScale = scaleVecX7;
		yield return new WaitForSeconds(0.05f);

		var offsetY8 = charaBodyOffset * 0.78f;
		var position8 = transform.localPosition;
		position8.y = offsetY8;
		transform.localPosition = position8;

		var scaleY8 = charaBodyScale * 1f;
		var scaleVecY8 = transform.localScale;
		scaleVecY8.y = scaleY8;
		transform.localScale = scaleVecY8;

		var scaleX8 = charaBodyScale * 1f;
		var scaleVecX8 = transform.localScale;
		scaleVecX8.x = scaleX8;
		transform.localScale = scaleVecX8;
		yield return new WaitForSeconds(0.05f);

		swingFlag = false;
	}
}
