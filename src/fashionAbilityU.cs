/*
 * CharaUpdate takes selfID from the fashionBodyU component on the object named FashionBodyU and
 * calls ReadFashionData on charaData. It then reads that ID's power and persis percentages and
 * writes them to this Text as coloured rich text.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class fashionAbilityU : MonoBehaviour {

	public int selfID;

	public int power = 0;
	public int persis = 0;

	public string textPower;
	public string textPersis;
	public string textTotal;

	// Use this for initialization
	new public virtual void Start () {
	}
	
	// Update is called once per frame
	new public virtual void Update () {

	}

	//キャラ切り替え時
	new public virtual void CharaUpdate () {
	
		//selfIDを読み込む
		var U = (fashionBodyU)GameObject.Find ("FashionBodyU").GetComponent(typeof(fashionBodyU));
		selfID = U.selfID;

		//数値読み込み用
		var data = (charaData)GameObject.Find ("Main Camera").GetComponent(typeof(charaData));
		//ファッションデータ取得
		data.ReadFashionData();
		//数値読み込み
		power = data.hiyokoFashionPowerU[selfID];
		// selfID must be a valid index into both hiyokoFashionPowerU and hiyokoFashionPersisU.
		persis = data.hiyokoFashionPersisU[selfID];
	
		//力テキスト
		if(power == 0){
			textPower = string.Empty;
		}else if(power > 0){
			textPower = "ちから +" + power +"%  ";
			textPower = "<color=blue>" + textPower + "</color>";
		}else if(power < 0){
			textPower = "ちから -" + -power +"%  ";
			textPower = "<color=red>" + textPower + "</color>";
		}

		//根気テキスト
		if(persis == 0){
			textPersis = string.Empty;
		}else if(persis > 0){
			textPersis = "ねばり +" + persis +"%  ";
			textPersis = "<color=blue>" + textPersis + "</color>";
		}else if(persis < 0){
			// A negative value is negated so the sign appears once. For example, persis -8 becomes
			// "ねばり -8%  " inside red tags, +3 becomes "ねばり +3%  " inside blue tags, and 0 leaves
			// the string empty.
			textPersis = "ねばり -" + -persis +"%  ";
			textPersis = "<color=red>" + textPersis + "</color>";
		}
		
		//まとめる
		textTotal = textPower + textPersis;

		//文字を出力
		var targetText = GetComponent("Text") as Text;
		targetText.text = textTotal;
		}
}
