/*
 * Shows gameMain's coin total from the Main Camera in this object's Text, 0.1 s after start.
 */
using UnityEngine;
	using System.Collections;
	using UnityEngine.UI;

	[System.Serializable]
	public class coinNumUnder : MonoBehaviour
	{
		public virtual void Start()
		{
			StartCoroutine_Auto(CharaUpdate());
		}

		public virtual System.Collections.IEnumerator CharaUpdate()
		{
			//ゲームの画面を取ってくる
			yield return new WaitForSeconds(0.1f);
			gameMain script = ((gameMain) GameObject.Find("Main Camera").GetComponent(typeof(gameMain)));
			Text uiText = GetComponent("Text") as Text;
			// The value is copied once, so later coin changes are not shown.
			uiText.text = "" + script.coinTotal;
		}

		public virtual void Main()
		{
		}
	}
