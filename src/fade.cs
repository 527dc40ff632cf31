/*
 * Drives this Image through alpha ramps. Start hides the Image and launches Fade, which darkens
 * it, holds it and lightens it again. FadeShort is a quicker drop from opaque to clear that
 * callers must start with StartCoroutine themselves. Both coroutines first expand the object to
 * unit scale and collapse it to zero when done.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class fade : MonoBehaviour {

	// Use this for initialization
	new public virtual void Start () {
		//最初に描画位置を決める
		transform.localScale = new Vector3(0,0,0);
		//最初は透明
		int alphaTmp0 = 0;
		// Color is a struct, so the Image's color is copied, its alpha changed and the copy
		// written back; the same three steps repeat for every alpha change below.
		Color alphaChange0 = GetComponent<Image>().color;
		alphaChange0.a = alphaTmp0;
		GetComponent<Image>().color = alphaChange0;
		//場所指定
		transform.localPosition = new Vector3(0,0,-8);
		//コルーチン実行
		StartCoroutine(Fade());
	}
	
	// Update is called once per frame
	new public virtual void Update () {

	}

	//暗くして戻ってくる
	new public virtual IEnumerator Fade () {
		//サイズ変更
		transform.localScale = new Vector3(1,1,1);
		//0.005ずつ待つ
		yield return new WaitForSeconds (0.005f);
		//徐々に暗くなるように書かれている
		float alphaTmp1 = 0.2f;
		// StartCoroutine runs Fade up to its first yield at once, so the zero scale set in Start
		// is replaced by unit scale within the same call. Each 0.005 s wait still resumes on a
		// later frame, so the darkening lasts roughly five frames.
		Color alphaChange1 = GetComponent<Image>().color;
		alphaChange1.a = alphaTmp1;
		GetComponent<Image>().color = alphaChange1;
		yield return new WaitForSeconds (0.005f);
		float alphaTmp2 = 0.4f;
		Color alphaChange2 = GetComponent<Image>().color;
		alphaChange2.a = alphaTmp2;
		GetComponent<Image>().color = alphaChange2;
		yield return new WaitForSeconds (0.005f);
		float alphaTmp3 = 0.6f;
		Color alphaChange3 = GetComponent<Image>().color;
		alphaChange3.a = alphaTmp3;
		GetComponent<Image>().color = alphaChange3;
		yield return new WaitForSeconds (0.005f);
		float alphaTmp4 = 0.8f;
		Color alphaChange4 = GetComponent<Image>().color;
		alphaChange4.a = alphaTmp4;
		GetComponent<Image>().color = alphaChange4;
		yield return new WaitForSeconds (0.005f);
		// The int 1 converts to 1f, full opacity, which is then held for 1 second before the ramp
		// back.
		int alphaTmp5 = 1;
		Color alphaChange5 = GetComponent<Image>().color;
		alphaChange5.a = alphaTmp5;
		GetComponent<Image>().color = alphaChange5;
		//1秒間止まる
		yield return new WaitForSeconds (1f);
		//徐々に明るくなるように書かれている
		float alphaTmp6 = 0.8f;
		Color alphaChange6 = GetComponent<Image>().color;
		alphaChange6.a = alphaTmp6;
		GetComponent<Image>().color = alphaChange6;
		// Lightening waits 0.04 s between steps: four waits, about 0.16 s, from 0.8 down to 0.
		yield return new WaitForSeconds (0.04f);
		float alphaTmp7 = 0.6f;
		Color alphaChange7 = GetComponent<Image>().color;
		alphaChange7.a = alphaTmp7;
		GetComponent<Image>().color = alphaChange7;
		yield return new WaitForSeconds (0.04f);
		float alphaTmp8 = 0.4f;
		Color alphaChange8 = GetComponent<Image>().color;
		alphaChange8.a = alphaTmp8;
		GetComponent<Image>().color = alphaChange8;
		yield return new WaitForSeconds (0.04f);
		float alphaTmp9 = 0.2f;
		Color alphaChange9 = GetComponent<Image>().color;
		alphaChange9.a = alphaTmp9;
		GetComponent<Image>().color = alphaChange9;
		yield return new WaitForSeconds (0.04f);
		// Alpha 0 and zero scale together leave the Image invisible until the next fade runs.
		int alphaTmp10 = 0;
		Color alphaChange10 = GetComponent<Image>().color;
		alphaChange10.a = alphaTmp10;
		GetComponent<Image>().color = alphaChange10;
		//最後に描画位置を0に戻す
		transform.localScale = new Vector3(0,0,0);
	}

	//素早く暗くなって戻る
	new public virtual IEnumerator FadeShort () {
		//サイズ変更
		transform.localScale = new Vector3(1,1,1);

		// Starts at full opacity with no ramp up, then drops 0.2 every 0.02 s, about 0.1 s over
		// five waits, before collapsing to zero scale.
		int alphaTmp1 = 1;
		Color alphaChange1 = GetComponent<Image>().color;
		alphaChange1.a = alphaTmp1;
		GetComponent<Image>().color = alphaChange1;
		yield return new WaitForSeconds (0.02f);
		float alphaTmp2 = 0.8f;
		Color alphaChange2 = GetComponent<Image>().color;
		alphaChange2.a = alphaTmp2;
		GetComponent<Image>().color = alphaChange2;
		yield return new WaitForSeconds (0.02f);
		float alphaTmp3 = 0.6f;
		Color alphaChange3 = GetComponent<Image>().color;
		alphaChange3.a = alphaTmp3;
		GetComponent<Image>().color = alphaChange3;
		yield return new WaitForSeconds (0.02f);
		float alphaTmp4 = 0.4f;
		Color alphaChange4 = GetComponent<Image>().color;
		alphaChange4.a = alphaTmp4;
		GetComponent<Image>().color = alphaChange4;
		yield return new WaitForSeconds (0.02f);
		float alphaTmp5 = 0.2f;
		Color alphaChange5 = GetComponent<Image>().color;
		alphaChange5.a = alphaTmp5;
		GetComponent<Image>().color = alphaChange5;
		yield return new WaitForSeconds (0.02f);
		int alphaTmp6 = 0;
		Color alphaChange6 = GetComponent<Image>().color;
		alphaChange6.a = alphaTmp6;
		GetComponent<Image>().color = alphaChange6;
		//最後に描画位置を0に戻す
		transform.localScale = new Vector3(0,0,0);
	}
}
