/*
 * On Start, and on any later CharaUpdate call, reloads the fashion data. It then shows
 * HiyokoPowerO increased by the percentage stored for the current HiyokoFashionO entry.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class powerNumUnderO : MonoBehaviour
{
	public virtual void Start ()
	{
		CharaUpdate();
	}
	public virtual void CharaUpdate ()
	{
		gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
		charaData charaData = (charaData)GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		charaData.ReadFashionData();
		int fasO = gameMain.HiyokoFashionO;
		int fasU = gameMain.HiyokoFashionU;
		int powerO = gameMain.HiyokoPowerO;
		int powerU = gameMain.HiyokoPowerU;
		// HiyokoFashionO is used directly as an index and must be within hiyokoFashionPowerO.
		int percent0 = charaData.hiyokoFashionPowerO[fasO];
		int percent1 = charaData.hiyokoFashionPowerU[fasU];
		// Integer arithmetic truncates the bonus. For example, powerO 45 with 10 percent gives 45
		// + 450 / 100 = 45 + 4 = 49.
		int powerTotal = powerO + powerO * percent0 / 100;
		Text t = this.GetComponent("Text") as Text;
		t.text = "" + powerTotal;
	}
	public virtual void Main ()
	{
	}
}
