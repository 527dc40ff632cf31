/*
 * Shows one sprite from Sprites/HiyokoHeads1 on this Image, chosen by gameMain.HiyokoFashionO when
 * Start calls Initialize. CharaUpdate zeroes the Image's alpha, swaps the sprite, waits 0.02 s and
 * sets alpha back to 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class fashionHead : MonoBehaviour {

	public Sprite[] selfSprite;
	public int selfID;

	// Use this for initialization
	public void Start () {
		Initialize ();
	}

	public void Update () {
	
	}

	public void Initialize () {
		gameMain gameMainE = (gameMain)GameObject.Find ("Main Camera").GetComponent (typeof(gameMain));
		selfID = gameMainE.HiyokoFashionO;

		StartCoroutine (CharaUpdate ());
		
	}

	public IEnumerator CharaUpdate () {
		Color tmp = ((Image)GetComponent (typeof(Image))).color;
		tmp.a = 0;
		((Image)GetComponent (typeof(Image))).color = tmp;

		// The whole sheet is loaded on every call; selfID must be below its sprite count.
		selfSprite = Resources.LoadAll<Sprite> ("Sprites/HiyokoHeads1");

		((Image)GetComponent (typeof(Image))).sprite = selfSprite[selfID];

		yield return new WaitForSeconds(0.02f);

		Color tmp2 = ((Image)GetComponent (typeof(Image))).color;
		tmp2.a = 1;
		((Image)GetComponent (typeof(Image))).color = tmp2;
	
	}
}
