/*
 * Drives a character body sprite that sits under a camera holding gameMain and charaData.
 * CharaUpdate reads the chosen character's sprite sheet, scale and vertical offset from those
 * components. Update then keeps restarting a squash-and-stretch swing while matchStatus is 0, and
 * in gameScene 9 keeps trying to swap the body to a random outfit behind a curtain. The Hit
 * coroutines tilt the body briefly. BodySwing and CharaChange scale from charaBodyScale and
 * charaBodyOffset, so those fields hold whatever CharaUpdate last stored.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class body1 : MonoBehaviour {
		public int charaID1;
		public int charaBodyType;
		public float charaBodyScale;
		public float charaBodyOffset;
		public Sprite[] selfSprite;
		/// <summary>
		/// True while BodySwing runs; Update checks it so only one swing coroutine is active at a
		/// time.
		/// </summary>
		public bool swingFlag = false;
		public int charaAvailable = 1;
		/// <summary>
		/// Stays true through the curtain, swap and 5 s hold in ShowChange, which stops Update from
		/// starting another ShowSelect during that time.
		/// </summary>
		public bool showChangeFlag = false;
		public bool showSelectFlag = false;
		public int showFashion = 0;
		/// <summary>
		/// Index of the outfit now shown, so ShowSelect never picks the same one twice in a row.
		/// </summary>
		public int showFashionPrevious = 0;
		public GameObject mainCamera;
		public GameObject c1;
		
		public void Start () {
		}
		
		// Update is called once per frame
		public void Update () {
			var gameMain = mainCamera.GetComponent<gameMain>();
			if(!swingFlag && gameMain.matchStatus == 0)StartCoroutine(BodySwing());
			// Each ShowSelect call makes a single random draw, so a rejected draw simply retries
			// on a later frame.
			if(gameMain.gameScene == 9 && !showSelectFlag && !showChangeFlag)ShowSelect();
		}
		
		/// <summary>
		/// Hides the sprite (alpha 0) while the sheet, scale and offset change, and shows it again
		/// after 0.02 s so the swap is not seen half done.
		/// </summary>
		public IEnumerator CharaUpdate() {
			var color = GetComponent<SpriteRenderer>().color;color.a = 0;GetComponent<SpriteRenderer>().color = color;
			var gameMain = mainCamera.GetComponent<gameMain>();
			charaID1 = gameMain.charaID1;
			var charaData = mainCamera.GetComponent<charaData>();
			charaBodyType = charaData.charaBodyType[charaID1];
			charaBodyScale = charaData.charaBodyScale[charaID1];
			charaBodyOffset = charaData.charaBodyOffset[charaID1];
			var position = transform.localPosition;position.y = charaBodyOffset;transform.localPosition = position;
			var scale = transform.localScale;scale.x = charaBodyScale;transform.localScale = scale;
			scale = transform.localScale;scale.y = charaBodyScale;transform.localScale = scale;
			// Types 0 and -1 index their sheet by the saved outfit. Types 1 to 80 map to five
			// sheets of 16, e.g. type 20 goes to EnemyBodies2 at index (20 - 1) % 16 = 3, the
			// fourth sprite. Any other type keeps the previous sheet and sprite.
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
			color = GetComponent<SpriteRenderer>().color;color.a = 1;GetComponent<SpriteRenderer>().color = color;
			
			// In modeSelect 2 and gameScene 4, a character whose charaAvailable entry is not 1 is
			// drawn as a black silhouette. The three-argument Color sets alpha to 1 in both
			// branches.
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
		
		/// <summary>
		/// Eight steps of 0.05 s, about 0.4 s in all. The y offset moves 0.72 → 0.96 → 0.78 of
		/// charaBodyOffset, while y scale rises 0.88 → 1.08 and x scale falls 1.08 → 0.96 against
		/// it, then both ease back to 1. Clearing swingFlag at the end lets Update start the next
		/// cycle.
		/// </summary>
		public IEnumerator BodySwing(){
			swingFlag = true;
			var position = transform.localPosition;position.y = charaBodyOffset * 0.72f;transform.localPosition = position;
			var scale = transform.localScale;scale.y = charaBodyScale * 0.88f;transform.localScale = scale;
			scale = transform.localScale;scale.x = charaBodyScale * 1.08f;transform.localScale = scale;
			yield return new WaitForSeconds(0.05f);
			position = transform.localPosition;position.y = charaBodyOffset * 0.78f;transform.localPosition = position;
			scale = transform.localScale;scale.y = charaBodyScale * 0.92f;transform.localScale = scale;
			scale = transform.localScale;scale.x = charaBodyScale * 1.04f;transform.localScale = scale;
			yield return new WaitForSeconds(0.05f);
			position = transform.localPosition;position.y = charaBodyOffset * 0.84f;transform.localPosition = position;
			scale = transform.localScale;scale.y = charaBodyScale * 0.96f;transform.localScale = scale;
			scale = transform.localScale;scale.x = charaBodyScale * 1.02f;transform.localScale = scale;
			yield return new WaitForSeconds(0.05f);
			position = transform.localPosition;position.y = charaBodyOffset * 0.9f;transform.localPosition = position;
			scale = transform.localScale;scale.y = charaBodyScale * 1;transform.localScale = scale;
			scale = transform.localScale;scale.x = charaBodyScale * 1;transform.localScale = scale;
			yield return new WaitForSeconds(0.05f);
			position = transform.localPosition;position.y = charaBodyOffset * 0.96f;transform.localPosition = position;
			scale = transform.localScale;scale.y = charaBodyScale * 1.04f;transform.localScale = scale;
			scale = transform.localScale;scale.x = charaBodyScale * 0.98f;transform.localScale = scale;
			yield return new WaitForSeconds(0.05f);
			position = transform.localPosition;position.y = charaBodyOffset * 0.9f;transform.localPosition = position;
			scale = transform.localScale;scale.y = charaBodyScale * 1.08f;transform.localScale = scale;
			scale = transform.localScale;scale.x = charaBodyScale * 0.96f;transform.localScale = scale;
			yield return new WaitForSeconds(0.05f);
			position = transform.localPosition;position.y = charaBodyOffset * 0.84f;transform.localPosition = position;
			scale = transform.localScale;scale.y = charaBodyScale * 1.04f;transform.localScale = scale;
			scale = transform.localScale;scale.x = charaBodyScale * 0.98f;transform.localScale = scale;
			yield return new WaitForSeconds(0.05f);
			position = transform.localPosition;position.y = charaBodyOffset * 0.78f;transform.localPosition = position;
			scale = transform.localScale;scale.y = charaBodyScale * 1;transform.localScale = scale;
			scale = transform.localScale;scale.x = charaBodyScale * 1;transform.localScale = scale;
			yield return new WaitForSeconds(0.05f);
			swingFlag = false;
		}
		
		/// <summary>
		/// Writes the raw quaternion z component, not an angle in degrees, and sets it back to 0
		/// after the wait. HitM and HitL use the same pattern with larger tilts held longer (0.1
		/// for 0.4 s, 0.15 for 0.6 s).
		/// </summary>
		public IEnumerator HitS(){
			var rotation = transform.localRotation;rotation.z = -0.05f;transform.localRotation = rotation;
			yield return new WaitForSeconds(0.2f);
			rotation = transform.localRotation;rotation.z = 0;transform.localRotation = rotation;
		}
		
		public IEnumerator HitM(){
			var rotation = transform.localRotation;rotation.z = -0.1f;transform.localRotation = rotation;
			yield return new WaitForSeconds(0.4f);
			rotation = transform.localRotation;rotation.z = 0;transform.localRotation = rotation;
		}
		
		public IEnumerator HitL(){
			var rotation = transform.localRotation;rotation.z = -0.15f;transform.localRotation = rotation;
			yield return new WaitForSeconds(0.6f);
			rotation = transform.localRotation;rotation.z = 0;transform.localRotation = rotation;
		}
		
		/// <summary>
		/// Random.Range with ints excludes the upper bound, so x is a valid index. Example: with 8
		/// outfits, a draw of 3 where fashionAvailableU[3] is 1 and showFashionPrevious is 0 sets
		/// showFashion to 3 and starts ShowChange. showSelectFlag is cleared on both paths.
		/// </summary>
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
		
		/// <summary>
		/// Extends the curtain on c1 and swaps the outfit 0.5 s later, while it covers the body.
		/// The scene is checked again after the wait: if gameScene left 9, nothing is swapped and
		/// the flag is cleared at once.
		/// </summary>
		public IEnumerator ShowChange() {
			showChangeFlag = true;
			var gameMain = mainCamera.GetComponent<gameMain>();
			var carten1 = c1.GetComponent<carten1>();
			if(gameMain.gameScene == 9)StartCoroutine(carten1.Extend());
			yield return new WaitForSeconds(0.5f);
			if(gameMain.gameScene == 9) {
				selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies1");
				GetComponent<SpriteRenderer>().sprite = selfSprite[showFashion];
				// Asks the head object HeadP1 to change too, so head and body switch together.
				var head1 = GameObject.Find("HeadP1").GetComponent<head1>();
				head1.ShowChange();
				showFashionPrevious = showFashion;
				// Holds showChangeFlag for 5 s so outfit changes come at most about every 5.5 s.
				yield return new WaitForSeconds(5);
				showChangeFlag = false;
			}
			else showChangeFlag = false;
		}
		
		/// <summary>
		/// Changes only alpha, leaving any silhouette tint from CharaUpdate in place.
		/// </summary>
		public void Visible(){
			var color = GetComponent<SpriteRenderer>().color;color.a = 1;GetComponent<SpriteRenderer>().color = color;
		}
		
		public void Unvisible(){
			var color = GetComponent<SpriteRenderer>().color;color.a = 0;GetComponent<SpriteRenderer>().color = color;
		}
		
		/// <summary>
		/// Shows the body mirrored (negative x scale) for 0.1 s, hides it for 0.02 s while
		/// restoring the normal x scale, then shows it again. The y scale is not touched.
		/// </summary>
		public IEnumerator CharaChange() {
			var color = GetComponent<SpriteRenderer>().color;color.a = 1;GetComponent<SpriteRenderer>().color = color;
			var scale = transform.localScale;scale.x = charaBodyScale * -1;transform.localScale = scale;
			yield return new WaitForSeconds(0.1f);
			color = GetComponent<SpriteRenderer>().color;color.a = 0;GetComponent<SpriteRenderer>().color = color;
			scale = transform.localScale;scale.x = charaBodyScale;transform.localScale = scale;
			yield return new WaitForSeconds(0.02f);
			color = GetComponent<SpriteRenderer>().color;color.a = 1;GetComponent<SpriteRenderer>().color = color;
		}
}
