/*
 * Turns each public method into one IMobileAds call: AdBanner0 hides the slot named "banner", and
 * the other four each show one named ad (two banners, an interstitial, a text pop-up).
 */
using System.Collections;
using UnityEngine;

// 広告ネットワークへの窓口 (iMobileManager がシーンごとに呼ぶ)
[System.Serializable]
public class iMobileFunctions : MonoBehaviour {
	public virtual void AdBanner0 () {
		IMobileAds.Hide("banner");
	}

	public virtual void AdBanner1 () {
		IMobileAds.Show("banner1");
	}

	public virtual void AdBanner2 () {
		IMobileAds.Show("banner2");
	}

	public virtual void AdInterstatial () {
		IMobileAds.Show("interstitial");
	}

	public virtual void AdTextPopUp () {
		IMobileAds.Show("textpopup");
	}
}
