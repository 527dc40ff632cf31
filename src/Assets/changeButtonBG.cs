/*
 * Handles a click on a background item in the fashion screen. An owned item is applied at once.
 * Otherwise the shared purchase box is filled in and gameMain opens the purchase confirmation.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public partial class changeButtonBG : MonoBehaviour {


	//状況
	public int selfID;
	public int equipmentID;
	public int selfCost;
	public int availableFlag;

	//メインオブジェクト
	public GameObject mainCamera;

	// Use this for initialization
	public virtual void Start () {
	
	}

	public virtual void OnClickButton () {
		AudioSource audioSource = GetComponent<AudioSource>();
		audioSource.Play();

		// availableFlag 1 means the item is owned. Any other value opens the purchase flow.
		if (availableFlag == 1) {
			StartCoroutine (ChangeFashion());
		}else{
			BuyConfirmation ();
		}
	}

	public virtual void BuyConfirmation () {
		// GameObject.Find returns null when no object is named BuyConfirmationBox, and the
		// following GetComponent call would then throw.
		var confirmation = (buyConfirmationBox)GameObject.Find("BuyConfirmationBox").GetComponent(typeof(buyConfirmationBox));
		confirmation.buyFashionType = 3; //1:Body, 2:Head, 3:BG
		confirmation.buyFashionID = selfID;
		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		gameMain.BuyConfirmation ();
	}


	/// <summary>
	/// The fade starts first, and the selection is swapped 0.2 s later, after the screen has begun
	/// to darken. The choice is saved, then the Dohyou effect and the display refresh run.
	/// </summary>
	public virtual IEnumerator ChangeFashion () {
		var gameMain = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		gameMain.FadeBlack ();
		yield return new WaitForSeconds (0.2f);
		gameMain.fashionBG = selfID;
		gameMain.SaveDataFashion ();
		var dohyou = (dohyou)GameObject.Find ("Dohyou").GetComponent(typeof(dohyou));
		dohyou.Effect4 ();
		CharaUpdate ();
	}

}
