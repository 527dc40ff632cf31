/*
 * On Start, and on any later CharaUpdate call, reloads the fashion data. It then shows
 * HiyokoPersisO increased by the percentage stored for the current HiyokoFashionO entry.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class persisNumUnderO : MonoBehaviour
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
		int persisO = gameMain.HiyokoPersisO;
		int persisU = gameMain.HiyokoPersisU;
		// HiyokoFashionO is used directly as an index and must be within hiyokoFashionPersisO.
		int percent0 = charaData.hiyokoFashionPersisO[fasO];
		int percent1 = charaData.hiyokoFashionPersisU[fasU];
		// Integer arithmetic truncates the bonus. For example, persisO 37 with 15 percent gives 37
		// + 555 / 100 = 37 + 5 = 42.
		int persisTotal = persisO + persisO * percent0 / 100;
		Text t = this.GetComponent("Text") as Text;
		t.text = "" + persisTotal;
	}
	public virtual void Main ()
	{
	}
}
