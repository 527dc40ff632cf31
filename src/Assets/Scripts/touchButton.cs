/*
 * Click handler that reads gameScene from the gameMain component on mainCamera. In scene 9 it
 * plays its sound and starts gameMain's ChangeFashion coroutine. In scenes 18, 22 and 23 it
 * advances effectManager's sceneSub, but only while waitFlag is true.
 */
using UnityEngine;

[System.Serializable]
public class touchButton : MonoBehaviour {
	public float speedIn	;
	public float speedOut	;
	public float y1			;
	public float y2			;
	public float width;
	public float height;
	public bool  waitFlag;

	public GameObject	mainCamera;
	public GameObject	effManager;


	public void Awake(){
		y1 = -64;
		y2 = -800;
		speedIn  = 1000;
		speedOut = 800;

		width 	= this.transform.localScale.x;
		height 	= this.transform.localScale.y;
		Initialize();
	}

	public void Initialize(){
		waitFlag = false;
	}


	public void OnClickButton(){
		gameMain 	cs	= (gameMain	)mainCamera.GetComponent(typeof(gameMain)) ;

		if(cs.gameScene == 9){
			AudioSource audioSource = GetComponent<AudioSource> ();
			audioSource.Play ();
			StartCoroutine(cs.ChangeFashion());
		}else if(cs.gameScene == 18 || cs.gameScene == 22 || cs.gameScene == 23){
			SceneProgress();
		}
	}


	public void SceneProgress(){
		// waitFlag works as a one-shot gate and is cleared at once. A second click does nothing
		// until the flag is true again, so one arming advances sceneSub by exactly 1.
		if(waitFlag == true){
			waitFlag = false;
			AudioSource audioSource = GetComponent<AudioSource> ();
			audioSource.Play ();
			effectManager	eff	= (effectManager)effManager.GetComponent(typeof(effectManager)) ;
			
			eff.sceneSub = eff.sceneSub + 1;
			eff.effectFlag = false;
		}
	}

}
