/*
 * Controls the head sprite tied to charaID2. CharaUpdate copies gameMain.charaID2, reads that
 * character's head type, scale and offset from the charaData component on mainCamera, and loads
 * the matching sprite from Resources. Update restarts HeadSwing whenever none is running and
 * gameMain.matchStatus is 0, so the head bobs around its offset in a loop. HitS, HitM and HitL
 * tilt the head briefly, Visible and Unvisible set only the renderer alpha, and ShowChange shows
 * an outfit index taken from the body2 component on BodyP2.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable] public class head2: MonoBehaviour

{
 /// <summary>
 /// Index into every charaData array read below; refreshed from gameMain.charaID2 each time
 /// CharaUpdate runs.
 /// </summary>
 public int charaID2;
 public int charaHeadType;

 public float charaHeadScale;

 public float charaHeadOffset;

 public Sprite[] selfSprite;

 /// <summary>
 /// Stays set for the whole run of HeadSwing; Update checks it so swings do not overlap.
 /// </summary>
 public bool swingFlag;

 public int charaAvailable;

 public bool showChangeFlag;
 public bool showSelectFlag;

 public int showFashion;

 /// <summary>
 /// Source of the gameMain and charaData components, which must both be present on it.
 /// </summary>
 public GameObject mainCamera;


 // Use this for initialization

 public virtual void  Start(){
 }


 // Update is called once per frame

 public virtual void  Update(){

  gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));

  if(!swingFlag){

   if(gameMain.matchStatus == 0 ){

    StartCoroutine( HeadSwing() );

   }

  }

 }


 public virtual IEnumerator  CharaUpdate(){

  // Alpha goes to 0 first so the old sprite is not seen at the new position and scale during the
  // change.
  Color headColor = GetComponent<SpriteRenderer>().color;
  headColor.a = 0;
  GetComponent<SpriteRenderer>().color = headColor;

  gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));

  charaID2 = gameMain.charaID2;

  charaData charaData = (charaData)mainCamera.GetComponent(typeof(charaData));

  charaHeadType = charaData.charaHeadType[charaID2];

  charaHeadScale = charaData.charaHeadScale[charaID2];

  charaHeadOffset = charaData.charaHeadOffset[charaID2];

  transform.localPosition = new Vector3(transform.localPosition.x, charaHeadOffset, transform.localPosition.z);

  transform.localScale = new Vector3(charaHeadScale, transform.localScale.y, transform.localScale.z);

  transform.localScale = new Vector3(transform.localScale.x, charaHeadScale, transform.localScale.z);

  // 0 and -1 pick the HiyokoHeads1 and HiyokoHeads2 sheets at gameMain's outfit indices. Types 1
  // to 80 pick EnemyHeads1 to EnemyHeads5 in blocks of 16, and a value outside these keeps the
  // previous sprite.
  if(charaHeadType == 0){

   selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoHeads1");

   GetComponent<SpriteRenderer>().sprite = selfSprite[gameMain.HiyokoFashionU];

  }else if(charaHeadType == -1){

   selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoHeads2");

   GetComponent<SpriteRenderer>().sprite = selfSprite[gameMain.HiyokoFashionO];

  }else if(charaHeadType >= 1 && charaHeadType <= 16){

   selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads1");

   GetComponent<SpriteRenderer>().sprite = selfSprite[(charaHeadType-1)%16];

  }else if(charaHeadType >= 17 && charaHeadType <= 32){

   selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads2");

   GetComponent<SpriteRenderer>().sprite = selfSprite[(charaHeadType-1)%16];

  }else if(charaHeadType >= 33 && charaHeadType <= 48){

   selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads3");

   GetComponent<SpriteRenderer>().sprite = selfSprite[(charaHeadType-1)%16];

  }else if(charaHeadType >= 49 && charaHeadType <= 64){

   selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads4");

   GetComponent<SpriteRenderer>().sprite = selfSprite[(charaHeadType-1)%16];

  }else if(charaHeadType >= 65 && charaHeadType <= 80){

   selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyHeads5");

   // For type 70, the block 65 to 80 selects EnemyHeads5 and the slot is (70-1)%16 = 5.
   GetComponent<SpriteRenderer>().sprite = selfSprite[(charaHeadType-1)%16];

  }

  // One 0.02 s wait passes before the head is shown again.
  yield return new WaitForSeconds(0.02f);

  headColor = GetComponent<SpriteRenderer>().color;
  headColor.a = 1;
  GetComponent<SpriteRenderer>().color = headColor;

  // Availability is checked only with modeSelect 2 and gameScene 4. A value of 1 shows the head
  // normally and anything else blacks it out. In every other case charaAvailable is forced to 1.
  if(gameMain.modeSelect == 2 && gameMain.gameScene == 4){

   charaAvailable = charaData.charaAvailable[charaID2];

   if(charaAvailable == 1){

    GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f);

   }else{

    GetComponent<SpriteRenderer>().color = new Color(0.0f,0.0f,0.0f);

   }

  }else{

   GetComponent<SpriteRenderer>().color = new Color(1.0f,1.0f,1.0f);

   charaAvailable = 1;

  }

 }


 public virtual IEnumerator  HeadSwing(){

  swingFlag = true;

  // Steps 0.05 s apart through 1.00, 1.08, 1.12, 1.16 and 1.20, then back down to 1.08 times the
  // offset; with an offset of 1 the peak y is 1.2.
  transform.localPosition = new Vector3(transform.localPosition.x, charaHeadOffset * 1.00f, transform.localPosition.z);

  yield return new WaitForSeconds(0.05f);

  transform.localPosition = new Vector3(transform.localPosition.x, charaHeadOffset * 1.08f, transform.localPosition.z);

  yield return new WaitForSeconds(0.05f);

  transform.localPosition = new Vector3(transform.localPosition.x, charaHeadOffset * 1.12f, transform.localPosition.z);

  yield return new WaitForSeconds(0.05f);

  transform.localPosition = new Vector3(transform.localPosition.x, charaHeadOffset * 1.16f, transform.localPosition.z);

  yield return new WaitForSeconds(0.05f);

  transform.localPosition = new Vector3(transform.localPosition.x, charaHeadOffset * 1.20f, transform.localPosition.z);

  yield return new WaitForSeconds(0.05f);

  transform.localPosition = new Vector3(transform.localPosition.x, charaHeadOffset * 1.16f, transform.localPosition.z);

  yield return new WaitForSeconds(0.05f);

  transform.localPosition = new Vector3(transform.localPosition.x, charaHeadOffset * 1.12f, transform.localPosition.z);

  yield return new WaitForSeconds(0.05f);

  transform.localPosition = new Vector3(transform.localPosition.x, charaHeadOffset * 1.08f, transform.localPosition.z);

  swingFlag = false;

 }


 public virtual IEnumerator  HitS(){

  // Tilt strength and hold time grow together across HitS, HitM and HitL: z of 0.02, 0.04 and
  // 0.06, held for 0.2, 0.4 and 0.6 s.
  transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 0.02f, transform.localRotation.w);

  yield return new WaitForSeconds(0.2f);

  transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 0, transform.localRotation.w);

 }


 public virtual IEnumerator  HitM(){

  transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 0.04f, transform.localRotation.w);

  yield return new WaitForSeconds(0.4f);

  transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 0, transform.localRotation.w);

 }


 public virtual IEnumerator  HitL(){

  transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 0.06f, transform.localRotation.w);

  yield return new WaitForSeconds(0.6f);

  transform.localRotation = new Quaternion(transform.localRotation.x, transform.localRotation.y, 0, transform.localRotation.w);

 }


 public virtual void  ShowChange(){

  // Takes the outfit index from the body2 component on the object named BodyP2 and uses it to
  // index the HiyokoHeads2 sheet, the same sheet CharaUpdate uses for type -1.
  body2 body2 = (body2)GameObject.Find("BodyP2").GetComponent(typeof(body2));

  showFashion = body2.showFashion;

  selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoHeads2");

  GetComponent<SpriteRenderer>().sprite = selfSprite[showFashion];

 }


 public virtual void  Visible(){

  // Only alpha changes here, so any black tint set by CharaUpdate stays.
  Color headColor = GetComponent<SpriteRenderer>().color;
  headColor.a = 1;
  GetComponent<SpriteRenderer>().color = headColor;

 }


 public virtual void  Unvisible(){

  Color headColor = GetComponent<SpriteRenderer>().color;
  headColor.a = 0;
  GetComponent<SpriteRenderer>().color = headColor;

 }


 public virtual void  Main(){

 }

}
