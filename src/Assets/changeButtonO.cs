/*
 * Handles a click on a head item in the fashion screen. An owned item is applied. Otherwise the
 * item is handed to the shared purchase box as type 2 and gameMain asks for confirmation.
 */
using UnityEngine;
using System.Collections;


[System.Serializable]
public partial class changeButtonO : MonoBehaviour {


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

		// Only availableFlag 1 applies the item. Every other value, including 0, goes to
		// BuyConfirmation.
		if (availableFlag == 1) {
			StartCoroutine (ChangeFashion());
		}else{
			BuyConfirmation ();
		}
	}

	/// <summary>
	/// The purchase box reads its type and ID fields after gameMain.BuyConfirmation is called, so
	/// both must be set first.
	/// </summary>
	public virtual void BuyConfirmation () {
		var confirmation = (buyConfirmationBox)GameObject.Find("BuyConfirmationBox").GetComponent(typeof(buyConfirmationBox));
		confirmation.buyFashionType = 2; //1:Body, 2:Head, 3:BG
		confirmation.buyFashionID = selfID;
		var gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		gameMain.BuyConfirmation ();
	}


	/// <summary>
	/// The new selection is stored and saved 0.2 s after the fade starts. Then the power and
	/// persistence readouts for O and the second character view are refreshed.
	/// </summary>
	public virtual IEnumerator ChangeFashion () {
		var gameMain = (gameMain)mainCamera.GetComponent (typeof(gameMain));
		gameMain.FadeBlack ();
		yield return new WaitForSeconds (0.2f);
		gameMain.HiyokoFashionO = selfID;
		gameMain.SaveDataFashion ();
		// A missing PowerNumUnderO or PersisNumUnderO object makes Find return null and stops the
		// coroutine with an exception before the refresh calls.
		var powerNumUnderO = (powerNumUnderO)GameObject.Find ("PowerNumUnderO").GetComponent(typeof(powerNumUnderO));
		powerNumUnderO.CharaUpdate ();
		var persisNumUnderO = (persisNumUnderO)GameObject.Find ("PersisNumUnderO").GetComponent(typeof(persisNumUnderO));
		persisNumUnderO.CharaUpdate ();
		gameMain.CharaUpdate2 ();
		CharaUpdate ();
	}

}
