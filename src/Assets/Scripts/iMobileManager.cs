/*
 * Watches gameMain's gameScene and, only on frames where it changes, calls iMobileFunctions' ad
 * methods: a banner in scenes 0, 1, 2, 6, 14, 15 and 16 with AdBanner0 everywhere else, an
 * interstitial on scene 4 or when backButton's backCount is 2, and a text pop-up on scene 12. The
 * Ad flags stop a call from repeating while its condition still holds.
 */
using UnityEngine;

public class iMobileManager : MonoBehaviour {	
	public bool AdBannerFlag;
	public int AdBannerNum;
	public bool AdInterstatialFlag;
	public bool AdTextPopUpFlag;

	public GameObject iMobileFuncs;
	public GameObject backBut;
	public int gameSceneTemp;

	// Use this for initialization
	void Awake () {
	}
	
	// Update is called once per frame
	void Update () {
		gameMain gameScript = (gameMain)GetComponent(typeof(gameMain));
		iMobileFunctions iMobileFunc = (iMobileFunctions)iMobileFuncs.GetComponent(typeof(iMobileFunctions));
		backButton backScript = (backButton)backBut.GetComponent(typeof(backButton));

		if (gameScript.gameScene != gameSceneTemp) {
			gameSceneTemp = gameScript.gameScene;

			if (gameScript.gameScene == 0
				||gameScript.gameScene == 1
				|| gameScript.gameScene == 2
				|| gameScript.gameScene == 6
				|| gameScript.gameScene == 14
				|| gameScript.gameScene == 15
				|| gameScript.gameScene == 16) {
				if (AdBannerFlag == false) {
					AdBannerFlag = true;

					// Only the first entry into a banner scene calls AdBanner1; this class never
					// resets AdBannerNum from 1, so every later entry calls AdBanner2.
					if (AdBannerNum == 0) {
						AdBannerNum = 1;
						iMobileFunc.AdBanner1 ();
					} else {
						iMobileFunc.AdBanner2 ();
					}
				}
			} else {
				iMobileFunc.AdBanner0 ();
				AdBannerFlag = false;
			}

			if (gameScript.gameScene == 4 || backScript.backCount == 2) {
				if (AdInterstatialFlag == false) {	
					AdInterstatialFlag = true;
					iMobileFunc.AdInterstatial ();
				}
			} else {
				AdInterstatialFlag = false;
			}

			if (gameScript.gameScene == 12) {
				if (AdTextPopUpFlag == false) {	
					AdTextPopUpFlag = true;
					iMobileFunc.AdTextPopUp ();
				}
			}
		}
	}
}
