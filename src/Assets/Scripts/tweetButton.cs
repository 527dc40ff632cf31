/*
 * Slides a share button up from y -500 to -200 while any of three cases holds: scene 6 with
 * modeSelect 1 and matchStatus 1, scene 1, or scene 14. While shown it also pulses with Swing. In
 * other cases it slides back down and is flattened. A click plays a sound and starts the Fade
 * coroutine on the FadeWhite object. It then builds shareText from charaData's strings and the
 * character name. After 0.05 s it opens a Twitter tweet intent with the escaped text and hashtag.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class tweetButton : MonoBehaviour {
	public float speedIn	;
	public float speedOut	;
	public float y1			;
	public float y2			;
	public float width;
	public float height;
	public bool  swingFlag;

	public	GameObject	mainCamera;
	
	public	string shareText;
	public	string hashTag;


	public void Start(){
		y1 = -200;
		y2 = -500;
		speedIn  = 400;
		speedOut = 800;
		
		width 	= this.transform.localScale.x;
		height 	= this.transform.localScale.y;

		// The button starts at the hidden position y2, but its scale is left unchanged here.
		this.transform.localPosition  = new Vector3(
			this.transform.localPosition.x,
			y2,
			this.transform.localPosition.z);
	}
	
	
	public void Update () {
		gameMain 	cs	= (gameMain	)mainCamera.GetComponent(typeof(gameMain)) ;

		if((cs.gameScene == 6 && cs.modeSelect == 1 && cs.matchStatus == 1) || (cs.gameScene == 1 || cs.gameScene == 14)){
			if(swingFlag == false){
				StartCoroutine(Swing());
			}
			// Snapping to y1 removes the last step's overshoot. At speedIn 400 the 300 units from
			// -500 to -200 take 0.75 s.
			if(this.transform.localPosition.y >= y1){
				this.transform.localPosition  = new Vector3(
					this.transform.localPosition.x,
					y1,
					this.transform.localPosition.z);
			}else if(this.transform.localPosition.y < y1){
				float yn = this.transform.localPosition.y + (Time.deltaTime*speedIn);
				this.transform.localPosition  = new Vector3(
					this.transform.localPosition.x,
					yn,
					this.transform.localPosition.z);
			}
		}else{	//それ以外は非表示にする
			// Once at or below y2, the y scale is set to zero and swingFlag is cleared.
			if(this.transform.localPosition.y <= y2){
				this.transform.localScale  = new Vector3(this.transform.localScale.x,0,this.transform.localScale.z);
				this.transform.localPosition  = new Vector3(
					this.transform.localPosition.x,
					y2,
					this.transform.localPosition.z);
				swingFlag = false;
			}else if(this.transform.localPosition.y != y2){
				// At speedOut 800 the 300-unit drop from y1 to y2 takes about 0.375 s.
				float yn = this.transform.localPosition.y - (Time.deltaTime*speedOut);
				this.transform.localPosition  = new Vector3(
					this.transform.localPosition.x,
					yn,
					this.transform.localPosition.z);
			}
		}
	}


	public void OnClickButton(){
		AudioSource audioSource = GetComponent<AudioSource> ();
		audioSource.Play ();

		fade fd	= (fade	)GameObject.Find("FadeWhite").GetComponent(typeof(fade))	;	
		StartCoroutine(fd.Fade());

		gameMain 	cs	= (gameMain	)mainCamera.GetComponent(typeof(gameMain)) ;
		charaData 	cd	= (charaData)mainCamera.GetComponent(typeof(charaData))	;

		// Both reads run before shareText and charaName are indexed below.
		cd.ReadShareText();
		cd.ReadCharaData();

		// The text is built from a shareText piece, the name for charaID2, a closing piece and
		// shareURL; scene 1 uses shareText[0] plus the URL. If no branch matches, shareText keeps
		// its previous value.
		if(cs.gameScene == 6 && cs.modeSelect == 1 && cs.matchStatus == 1){
			shareText	= cd.shareText[1] + cd.charaName[cs.charaID2] + cd.shareText[2] + cd.shareURL;
		}if(cs.gameScene == 14){
			shareText	= cd.shareText[1] + cd.charaName[cs.charaID2] + cd.shareText[3] + cd.shareURL;
		}else if(cs.gameScene == 1){
			shareText	= cd.shareText[0] + cd.shareURL;
		}

		hashTag		= "#ルルロロ";

		StartCoroutine(ChangeScene());
	}


	
	public IEnumerator Swing(){
		swingFlag = true;
		
		this.transform.localScale  = new Vector3(width*(1.02f),height*0.98f,this.transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		this.transform.localScale  = new Vector3(width*(1.04f),height*0.96f,this.transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		this.transform.localScale  = new Vector3(width*(1.02f),height*0.98f,this.transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		this.transform.localScale  = new Vector3(width*(1.0f),height*1.0f,this.transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		
		swingFlag = false;
	}

	
	public IEnumerator ChangeScene(){
		yield return new WaitForSeconds(0.05f);
		Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(string.Empty + shareText + " " + hashTag));
	}
}
