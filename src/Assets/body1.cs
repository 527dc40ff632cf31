using UnityEngine;
using System.Collections;

[System.Serializable]
public class body1 : MonoBehaviour {
		public int charaID1;
		public int charaBodyType;
		public float charaBodyScale;
		public float charaBodyOffset;
		public Sprite[] selfSprite;
		public bool swingFlag = false;
		public int charaAvailable = 1;
		public bool showChangeFlag = false;
		public bool showSelectFlag = false;
		public int showFashion = 0;
		public int showFashionPrevious = 0;
		public GameObject mainCamera;
		public GameObject c1;
		
		public void Start () {
		}
		
		// Update is called once per frame
		public void Update () {
			var gameMain = mainCamera.GetComponent<gameMain>();
			if(!swingFlag && gameMain.matchStatus == 0)StartCoroutine(BodySwing());
			if(gameMain.gameScene == 9 && !showSelectFlag && !showChangeFlag)ShowSelect();
		}
		
		public IEnumerator CharaUpdate() {
			var a = 0;var x = GetComponent<SpriteRenderer>().color;x.a = a;GetComponent<SpriteRenderer>().color = x;
			var gameMain = mainCamera.GetComponent<gameMain>();
			charaID1 = gameMain.charaID1;
			var charaData = mainCamera.GetComponent<charaData>();
			charaBodyType = charaData.charaBodyType[charaID1];
			charaBodyScale = charaData.charaBodyScale[charaID1];
			charaBodyOffset = charaData.charaBodyOffset[charaID1];
			var y = charaBodyOffset;var z = transform.localPosition;z.y = y;transform.localPosition = z;
			var sx = charaBodyScale;var by = transform.localScale;by.x = sx;transform.localScale = by;
			var sy = charaBodyScale;var gm = transform.localScale;gm.y = sy;transform.localScale = gm;
			if(charaBodyType == 0){
				selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies1");
				GetComponent<SpriteRenderer>().sprite = selfSprite[gameMain.HiyokoFashionU];
				showFashionPrevious = gameMain.HiyokoFashionU;
			}
			else if(charaBodyType == -1){
				selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies2");
				GetComponent<SpriteRenderer>().sprite = selfSprite[gameMain.HiyokoFashionO];
				showFashionPrevious = gameMain.HiyokoFashionO;
			}
			//1から16を使用しているが、単に作品ID配列から見やすいように1から16という範囲を指定しているだけだ
			else if(charaBodyType >= 1 && charaBodyType <= 16){
				selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies1");
				GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
			}
			else if(charaBodyType >= 17 && charaBodyType <= 32){
				selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies2");
				GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
			}
			else if(charaBodyType >= 33 && charaBodyType <= 48){
				selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies3");
				GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
			}
			else if(charaBodyType >= 49 && charaBodyType <= 64){
				selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies4");
				GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
			}
			else if(charaBodyType >= 65 && charaBodyType <= 80){
				selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies5");
				GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
			}
			yield return new WaitForSeconds(0.02f);
			var b = 1;var c = GetComponent<SpriteRenderer>().color;c.a = b;GetComponent<SpriteRenderer>().color = c;
			
			if(gameMain.modeSelect == 2 && gameMain.gameScene == 4){
				charaAvailable = charaData.charaAvailable[charaID1];
				if(charaAvailable == 1)GetComponent<SpriteRenderer>().color = new Color (1,1,1);
				else GetComponent<SpriteRenderer>().color = new Color (0,0,0);
			}
			else {
				GetComponent<SpriteRenderer>().color = new Color (1,1,1);
				charaAvailable = 1;
			}
		}
		
		public IEnumerator BodySwing(){
			swingFlag = true;
			var ay = charaBodyOffset * 0.72f;var ba = transform.localPosition;ba.y = ay;transform.localPosition = ba;
			var by = charaBodyScale * 0.88f;var bc = transform.localScale;bc.y = by;transform.localScale = bc;
			var bu = charaBodyScale * 1.08f;var be = transform.localScale;be.x = bu;transform.localScale = be;
			yield return new WaitForSeconds(0.05f);
			var cv = charaBodyOffset * 0.78f;var cx = transform.localPosition;cx.y = cv;transform.localPosition = cx;
			var dq = charaBodyScale * 0.92f;var df = transform.localScale;df.y = dq;transform.localScale = df;
			var er = charaBodyScale * 1.04f;var dh = transform.localScale;dh.x = er;transform.localScale = dh;
			yield return new WaitForSeconds(0.05f);
			var fh = charaBodyOffset * 0.84f;var fj = transform.localPosition;fj.y = fh;transform.localPosition = fj;
			var gm = charaBodyScale * 0.96f;var fk = transform.localScale;fk.y = gm;transform.localScale = fk;
			var ij = charaBodyScale * 1.02f;var gn = transform.localScale;gn.x = ij;transform.localScale = gn;
			yield return new WaitForSeconds(0.05f);
			var ka = charaBodyOffset * 0.9f;var kc = transform.localPosition;kc.y = ka;transform.localPosition = kc;
			var kz = charaBodyScale * 1;var lb = transform.localScale;lb.y = kz;transform.localScale = lb;
			var mm = charaBodyScale * 1;var lc = transform.localScale;lc.x = mm;transform.localScale = lc;
			yield return new WaitForSeconds(0.05f);
			var np = charaBodyOffset * 0.96f;var tn = transform.localPosition;tn.y = np;transform.localPosition = tn;
			var op = charaBodyScale * 1.04f;var un = transform.localScale;un.y = op;transform.localScale = un;
			var pp = charaBodyScale * 0.98f;var vp = transform.localScale;vp.x = pp;transform.localScale = vp;
			yield return new WaitForSeconds(0.05f);
			var qq = charaBodyOffset * 0.9f;var wo = transform.localPosition;wo.y = qq;transform.localPosition = wo;
			var rp = charaBodyScale * 1.08f;var xo = transform.localScale;xo.y = rp;transform.localScale = xo;
			var sq = charaBodyScale * 0.96f;var yo = transform.localScale;yo.x = sq;transform.localScale = yo;
			yield return new WaitForSeconds(0.05f);
			var tp = charaBodyOffset * 0.84f;var zo = transform.localPosition;zo.y = tp;transform.localPosition = zo;
			var up = charaBodyScale * 1.04f;var aap = transform.localScale;aap.y = up;transform.localScale = aap;
			var vq = charaBodyScale * 0.98f;var bbp = transform.localScale;bbp.x = vq;transform.localScale = bbp;
			yield return new WaitForSeconds(0.05f);
			var wq = charaBodyOffset * 0.78f;var ccp = transform.localPosition;ccp.y = wq;transform.localPosition = ccp;
			var xq = charaBodyScale * 1;var ddp = transform.localScale;ddp.y = xq;transform.localScale = ddp;
			var yq = charaBodyScale * 1;var eep = transform.localScale;eep.x = yq;transform.localScale = eep;
			yield return new WaitForSeconds(0.05f);
			swingFlag = false;
		}
		
		public IEnumerator HitS(){
			var a = -0.05f;var x = transform.localRotation;x.z = a;transform.localRotation = x;
			yield return new WaitForSeconds(0.2f);
			var y = 0;var z = transform.localRotation;z.z = y;transform.localRotation = z;
		}
		
		public IEnumerator HitM(){
			var a = -0.1f;var x = transform.localRotation;x.z = a;transform.localRotation = x;
			yield return new WaitForSeconds(0.4f);
			var y = 0;var z = transform.localRotation;z.z = y;transform.localRotation = z;
		}
		
		public IEnumerator HitL(){
			var a = -0.15f;var x = transform.localRotation;x.z = a;transform.localRotation = x;
			yield return new WaitForSeconds(0.6f);
			var y = 0;var z = transform.localRotation;z.z = y;transform.localRotation = z;
		}
		
		public void ShowSelect(){
			showSelectFlag = true;
			var charaData = mainCamera.GetComponent<charaData>();
			var gameMain = mainCamera.GetComponent<gameMain>();
			var x = Random.Range(0,charaData.fashionAvailableU.Length);
			if(charaData.fashionAvailableU[x] == 1 && x != showFashionPrevious) {
				showFashion = x;
				StartCoroutine( ShowChange() );
				showSelectFlag = false;
			}
			else showSelectFlag = false;
		}
		
		public IEnumerator ShowChange() {
			showChangeFlag = true;
			var gameMain = mainCamera.GetComponent<gameMain>();
			var carten1 = c1.GetComponent<carten1>();
			if(gameMain.gameScene == 9)StartCoroutine(carten1.Extend());
			yield return new WaitForSeconds(0.5f);
			if(gameMain.gameScene == 9) {
				selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies1");
				GetComponent<SpriteRenderer>().sprite = selfSprite[showFashion];
				var head1 = GameObject.Find("HeadP1").GetComponent<head1>();
				head1.ShowChange();
				showFashionPrevious = showFashion;
				yield return new WaitForSeconds(5);
				showChangeFlag = false;
			}
			else showChangeFlag = false;
		}
		
		public void Visible(){
			var a = 1;var x = GetComponent<SpriteRenderer>().color;x.a = a;GetComponent<SpriteRenderer>().color = x;
		}
		
		public void Unvisible(){
			var a = 0;var x = GetComponent<SpriteRenderer>().color;x.a = a;GetComponent<SpriteRenderer>().color = x;
		}
		
		public IEnumerator CharaChange() {
			var a = 1;var x = GetComponent<SpriteRenderer>().color;x.a = a;GetComponent<SpriteRenderer>().color = x;
			var y = charaBodyScale * -1;var z = transform.localScale;z.x = y;transform.localScale = z;
			yield return new WaitForSeconds(0.1f);
			var b = 0;var c = GetComponent<SpriteRenderer>().color;c.a = b;GetComponent<SpriteRenderer>().color = c;
			var dd = charaBodyScale;var ed = transform.localScale;ed.x = dd;transform.localScale = ed;
			yield return new WaitForSeconds(0.02f);
			var f = 1;var g = GetComponent<SpriteRenderer>().color;g.a = f;GetComponent<SpriteRenderer>().color = g;
		}
}
