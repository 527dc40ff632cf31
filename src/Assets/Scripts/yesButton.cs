/*
 * Confirms a pending choice: it plays a click sound, then reads gameMain.gameScene to decide what
 * to commit. In scene 14 it charges the retry cost and restores the reserved win count; in scene
 * 17 it charges for the item picked in buyConfirmationBox, unlocks and equips it, and saves. Both
 * paths refresh the coin display, then after a short delay hand off to gameMain.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class yesButton : MonoBehaviour {

	public int selfID;
	public int availableFlag;
	public int equipmentFlag;

	public virtual void Awake() {

	}

	public virtual void Update() {

	}

	/// <summary>
	/// Expects an AudioSource on the same GameObject.
	/// </summary>
	public virtual void OnClickButton() {
		var source = GetComponent<AudioSource>();
		source.Play();

		StartCoroutine(ChangeStatus());
		StartCoroutine(ChangeScene());
	}

	public virtual IEnumerator ChangeStatus() {

		// These lookups go by object name, so each named object must exist and be active in the
		// scene.
		var gameMain = (gameMain)(GameObject.Find("Main Camera").GetComponent(typeof(gameMain)));
		var buyFashionCost = (buyFashionCost)(GameObject.Find("BuyFashionCost").GetComponent(typeof(buyFashionCost)));
		var charaData = (charaData)(GameObject.Find("Main Camera").GetComponent(typeof(charaData)));
		var buyConfirmationBox	= (buyConfirmationBox)(GameObject.Find("BuyConfirmationBox").GetComponent(typeof(buyConfirmationBox)));

		//挑戦権使用
		if(gameMain.gameScene==14){
			// The cost is taken only when affordable: with 30 coins and a retryCost of 50 the
			// total stays 30.
			if(gameMain.coinTotal >= gameMain.retryCost){
				gameMain.coinTotal = gameMain.coinTotal - gameMain.retryCost;
			}
			if(gameMain.coinTotal<0){
				gameMain.coinTotal = 0;
			}
			// Restores the win count held in reserve before both saves.
			gameMain.mode1WinCurrent = gameMain.mode1WinReserve;
			gameMain.SaveDataPlayer();
			gameMain.SaveDataMatch();
		}

		//ショップで装備品購入
		if(gameMain.gameScene==17){

			gameMain.coinTotal = gameMain.coinTotal-buyFashionCost.cost;
			gameMain.SaveDataPlayer();
			
			//追加_ブヒ装備(U)
			if(buyConfirmationBox.buyFashionType==1){
				charaData.fashionAvailableU[buyConfirmationBox.buyFashionID] = 1;
				// The PlayerPrefs key is a prefix plus the item ID, so item 3 is stored as "fau3".
				PlayerPrefs.SetInt("fau"+buyConfirmationBox.buyFashionID,1);
				gameMain.HiyokoFashionU = buyConfirmationBox.buyFashionID;
		
				var fashionHeadU = (fashionHeadU)(GameObject.Find("FashionHeadU").GetComponent(typeof(fashionHeadU)));
				fashionHeadU.Initialize();
				var powerNumUnderU = (powerNumUnderU)(GameObject.Find("PowerNumUnderU").GetComponent(typeof(powerNumUnderU)));
				var persisNumUnderU = (persisNumUnderU)(GameObject.Find("PersisNumUnderU").GetComponent(typeof(persisNumUnderU)));
				powerNumUnderU.CharaUpdate();
				persisNumUnderU.CharaUpdate();

			//追加_ブー装備(O)
			}else if(buyConfirmationBox.buyFashionType==2){
				charaData.fashionAvailableO[buyConfirmationBox.buyFashionID] = 1;
				PlayerPrefs.SetInt("fao"+buyConfirmationBox.buyFashionID,1);
				gameMain.HiyokoFashionO = buyConfirmationBox.buyFashionID;

				var fashionBodyO = (fashionBodyO)(GameObject.Find("FashionBodyO").GetComponent(typeof(fashionBodyO)));
				fashionBodyO.Initialize();
				var powerNumUnderO = (powerNumUnderO)(GameObject.Find("PowerNumUnderO").GetComponent(typeof(powerNumUnderO)));
				var persisNumUnderO = (persisNumUnderO)(GameObject.Find("PersisNumUnderO").GetComponent(typeof(persisNumUnderO)));
				powerNumUnderO.CharaUpdate();
				persisNumUnderO.CharaUpdate();

			//背景
			}else{
				charaData.fashionAvailableBG[buyConfirmationBox.buyFashionID] = 1;
				PlayerPrefs.SetInt("fabg"+buyConfirmationBox.buyFashionID,1);
				gameMain.fashionBG = buyConfirmationBox.buyFashionID;
				
				var fashionBG = (fashionBG)(GameObject.Find("FashionBG").GetComponent(typeof(fashionBG)));
				fashionBG.Initialize();
	
			}
			// Runs after whichever branch was taken.
			gameMain.SaveDataFashion();

		}
		
		
		// This refresh happens for every scene value, not only 14 and 17.
		var coinNumUnder = (coinNumUnder)(GameObject.Find("CoinNumUnder").GetComponent(typeof(coinNumUnder)));
		StartCoroutine(coinNumUnder.CharaUpdate());

		yield return new WaitForSeconds(0.2f);
		StartCoroutine(ChangeScene());
	}

	public virtual IEnumerator ChangeScene(){

		// The delay lets the sound and coin update start before the scene changes.
		yield return new WaitForSeconds(0.2f);
		var gameMain = (gameMain)(GameObject.Find("Main Camera").GetComponent(typeof(gameMain)));

		//挑戦権使用
		if(gameMain.gameScene==14){
			StartCoroutine(gameMain.BeforeMatch());

		//ショップで装備品購入
		}else if(gameMain.gameScene==17){

		//フェイドアウト開始
			gameMain.FadeBlack();
						
		//シーン切り替え
			StartCoroutine(gameMain.ChangeFashion());

		}
	}
}
