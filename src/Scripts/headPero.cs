/*
 * Shows one character's head sprite and animates it. CharaUpdate reads the head's type, scale and
 * vertical offset from the charaData arrays at index charaID1, picks a sprite sheet and frame,
 * then reads charaAvailable. Each frame, Update keeps the bobbing HeadSwing coroutine running
 * while gameMain.gameScene is 9 and charaAvailable is 1, and otherwise squashes the head to zero
 * size. swingFlag keeps at most one HeadSwing run going at a time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class headPero : MonoBehaviour {

	public int charaID1;
	public int charaHeadType;
	public float charaHeadScale;
	public float charaHeadOffset;
	/// <summary>
	/// Holds the whole sheet last loaded by CharaUpdate; the shown sprite is one element of it.
	/// </summary>
	public Sprite[] selfSprite;
	/// <summary>
	/// True while a HeadSwing run is in progress; Update checks it so a new run starts only after
	/// the previous one ends.
	/// </summary>
	public bool swingFlag;
	public int charaAvailable;
	public GameObject mainCamera;
	void Start () {
	}

	void Update () {
       
		// Looked up again on every frame, so mainCamera must carry a gameMain component before the
		// first Update.
		gameMain m = (gameMain)mainCamera.GetComponent (typeof(gameMain));

		if(m.gameScene == 9 && charaAvailable == 1){//デフォルトは0、戦闘開始前は5 or 6　
			if (!swingFlag) StartCoroutine("HeadSwing");
		} else {
			// Zero x and y scale hide the head without disabling it; HeadSwing restores the scale
			// from charaHeadScale when swinging resumes.
			transform.localScale = new Vector3 (0, transform.localScale.y, transform.localScale.z);
			transform.localScale = new Vector3 (transform.localScale.x, 0, transform.localScale.z);
		}

	}

	public IEnumerator CharaUpdate(){

		//head非表示
		Color color1 = GetComponent<SpriteRenderer>().color;
		// Alpha is zeroed while the sprite is swapped, so the old frame isn't shown at the new
		// position or scale during the 0.02 s wait.
		color1.a = 0;
		GetComponent<SpriteRenderer>().color = color1;

		gameMain gameMain = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		charaData charaData = (charaData)mainCamera.GetComponent (typeof(charaData)); 

		// charaID1 must be a valid index into each of these charaData arrays.
		charaHeadType = charaData.charaHeadType [charaID1];
		charaHeadScale = charaData.charaHeadScale [charaID1];
		charaHeadOffset = charaData.charaHeadOffset [charaID1];

		float y = charaHeadOffset;

		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);

		float cx = charaHeadScale;
		transform.localScale = new Vector3 (cx, transform.localScale.y, transform.localScale.z);
		float cy = charaHeadScale;
		transform.localScale = new Vector3 (transform.localScale.x, cy, transform.localScale.z);

		// Head types outside -1 to 80 match no branch, so the previous sprite and selfSprite stay
		// as they were.
		if (charaHeadType == 0)
		{//ひよこ丸heads1との対応行
			selfSprite = Resources.LoadAll<Sprite> ("Sprites/HiyokoHeads1"); //Heads1を読み込む
			GetComponent<SpriteRenderer>().sprite  = selfSprite [gameMain.HiyokoFashionU]; //spriteヒヨコ丸
		}
		else if (charaHeadType == -1)
		{//ひよこ☆heads2との対応行
			selfSprite = Resources.LoadAll<Sprite> ("Sprites/HiyokoHeads2"); //Heads2を読み込む
			GetComponent<SpriteRenderer>().sprite = selfSprite [gameMain.HiyokoFashionO]; //spriteヒヨコ☆
		}
		else if (charaHeadType >= 1 && charaHeadType <= 16)
		{//face0から16 //stage0フィールド1の場所を探す崖の上//足とおてて表示なし，stage1から19
			selfSprite = Resources.LoadAll<Sprite> ("Sprites/EnemyHeads1"); //EnemyHeads1を読み込む
			// Each enemy sheet holds 16 heads: type 20 gives (20-1)%16 = 3, the fourth sprite of
			// EnemyHeads2, and type 16 gives 15, the last of EnemyHeads1.
			GetComponent<SpriteRenderer>().sprite = selfSprite[(charaHeadType-1) % 16];
		}
		else if (charaHeadType >= 17 && charaHeadType <= 32)
		{//face16から31//　stage２か3 （真ん中）
			selfSprite = Resources.LoadAll<Sprite> ("Sprites/EnemyHeads2"); //EnemyHeads2を読み込む
			GetComponent<SpriteRenderer>().sprite = selfSprite [(charaHeadType-1) % 16];
		}
		else if (charaHeadType >= 33 && charaHeadType <= 48)
		{//face32から47：　stage4か6 （東側）
			selfSprite = Resources.LoadAll<Sprite> ("Sprites/EnemyHeads3"); //EnemyHeads3を読み込む
			GetComponent<SpriteRenderer>().sprite = selfSprite [(charaHeadType-1) % 16];
		}
		else if (charaHeadType >= 49 && charaHeadType <= 64)
		{//face48から63：stage7か8　 西側
			selfSprite = Resources.LoadAll<Sprite> ("Sprites/EnemyHeads4"); //EnemyHeads4を読み込む
			GetComponent<SpriteRenderer>().sprite = selfSprite [(charaHeadType-1) % 16];
		}
		else if (charaHeadType >= 65 && charaHeadType <= 80)
		{//face64から7９　stage9か１０　4種の両脇
			selfSprite = Resources.LoadAll<Sprite> ("Sprites/EnemyHeads5"); //EnemyHeads5を読み込む
			GetComponent<SpriteRenderer>().sprite = selfSprite[(charaHeadType-1) % 16];
		}
		yield return new WaitForSeconds(0.02F);

		//head表示
		int alpha = 1;
		Color color3 = GetComponent<SpriteRenderer>().color;
		color3.a = alpha;
		GetComponent<SpriteRenderer>().color = color3;

		charaAvailable = charaData.charaAvailable [charaID1];


		if (charaAvailable == 1) {
			// A three-argument Color has alpha 1, so this also keeps the head visible; unavailable
			// characters are tinted fully black instead.
			GetComponent<SpriteRenderer>().color = new Color (1,1,1);
		} else {
			GetComponent<SpriteRenderer>().color = new Color (0,0,0);
		}

	}


	/// <summary>
	/// One bob cycle: the head rises through 1.08, 1.12, 1.16 to 1.20 times charaHeadOffset and
	/// drops back to 1.08, 0.05 s per step, about 0.35 s in all; with an offset of 2 it peaks at
	/// 2.4.
	/// </summary>
	public IEnumerator HeadSwing(){
		swingFlag = true;

		// Scale is reapplied here because Update zeroes it whenever the head is not shown.
		float cx = charaHeadScale;
		transform.localScale = new Vector3 (cx, transform.localScale.y, transform.localScale.z);
		float cy = charaHeadScale;
		transform.localScale = new Vector3 (transform.localScale.x, cy, transform.localScale.z);
		float y = charaHeadOffset*1.0f;
		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);
		yield return new WaitForSeconds(0.05F);
		y = charaHeadOffset*1.08f;
		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);
		yield return new WaitForSeconds(0.05F);
		y = charaHeadOffset*1.12f;
		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);
		yield return new WaitForSeconds(0.05F);
		y = charaHeadOffset*1.16f;
		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);
		yield return new WaitForSeconds(0.05F);
		y = charaHeadOffset*1.20f;
		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);
		yield return new WaitForSeconds(0.05F);
		y = charaHeadOffset*1.16f;
		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);
		yield return new WaitForSeconds(0.05F);
		y = charaHeadOffset*1.12f;
		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);
		yield return new WaitForSeconds(0.05F);
		y = charaHeadOffset*1.08f;
		transform.localPosition = new Vector3 (transform.localPosition.x, y, transform.localPosition.z);
		// Clearing the flag with no final wait lets the next Update start a new cycle at once, so
		// the bob loops while the conditions hold.
		swingFlag = false;
	}

}
