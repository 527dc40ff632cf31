/*
 * Each frame shows this object only when fashionBodyU's selfID equals gameMain's HiyokoFashionU,
 * and otherwise hides it at zero scale.
 */
using UnityEngine;

[System.Serializable]
public class equipmentTextU : MonoBehaviour {

	public int selfID;
	public int equipmentID = 0;

	public float width;
	public float height;

	public GameObject mainCamera;
	public GameObject fasBodyU;

	// Use this for initialization
	new public virtual void Start () {
		//画像サイズをスクリプト上で記憶
		width = transform.localScale.x;
		height = transform.localScale.y;
	}
	
	// Update is called once per frame
	new public virtual void Update () {
		//どのスクリプトを読み込むか決める
		var equipmentU = (fashionBodyU)fasBodyU.GetComponent(typeof(fashionBodyU));
		// ReadFashionData runs every frame, before the two IDs are compared.
		var cd = (charaData)mainCamera.GetComponent(typeof(charaData));
		var gm = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		//キャラデータを読み込む
		cd.ReadFashionData();
		//IDを記憶
		selfID = equipmentU.selfID;
		equipmentID = gm.HiyokoFashionU;
		//IDが同じなら見えるようにする、違うなら見えないようにする
		if(selfID == equipmentID){
			// Unlike the BG and O variants, only y is mirrored here; x stays positive.
			transform.localScale = new Vector3(1,-1,1);
		}else{
			transform.localScale = new Vector3(0,0,0);
		}
	}
}
