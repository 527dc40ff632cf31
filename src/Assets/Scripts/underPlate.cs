/*
 * Slides a plate between a hidden height y2 and a shown height y1, choosing each frame from the
 * state of gameMain on mainCamera and the sceneSub of effectManager on effManager. In showing
 * states it rises at speedIn and clamps at y1, and in most of them it keeps restarting Swing, a
 * squash-and-stretch around the stored rest scale. In all other states it sinks at speedOut. At y2
 * it zeroes its scale, stops Swing and clears swingFlag so that a later show can start Swing
 * again.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class underPlate : MonoBehaviour
{
	/// <summary>
	/// Units per second; at 800 the 160-unit trip between y2 and y1 takes 0.2 s.
	/// </summary>
	public float	speedIn;
	public float	speedOut;
	public float	y1;
	public float	y2;
	/// <summary>
	/// Rest scale read in Start, restored by the show branches and by Swing after hiding has zeroed
	/// the scale.
	/// </summary>
	public float	width;
	public float	height;
	
	/// <summary>
	/// True while Swing runs, so Update never starts a second Swing on top of one that is running.
	/// </summary>
	public bool		swingFlag;
	
	public GameObject mainCamera;
	public GameObject effManager;
	
	
	void Start (){
		// Start overwrites any heights and speeds set in the Inspector.
		y1=-340;
		y2=-500;
		speedIn=800;
		speedOut=800;
		
		width=transform.localScale.x;
		height=transform.localScale.y;
		
		// Begins hidden at y2.
		transform.localPosition=new Vector3(transform.localPosition.x,y2,transform.localPosition.z);
	}

	void Update (){
		gameMain script;
		effectManager script_effect;
		
		script=mainCamera.GetComponent<gameMain>();
		script_effect=effManager.GetComponent<effectManager>();
		
		// Paused with modeSelect 1 snaps straight to full scale at y1, with no slide and no swing.
		if(script.pause==true&&script.modeSelect==1){
			transform.localScale=new Vector3(width,transform.localScale.y,transform.localScale.z);
			transform.localScale=new Vector3(transform.localScale.x,height,transform.localScale.z);
			
			transform.localPosition=new Vector3(transform.localPosition.x,y1,transform.localPosition.z);
		}else if(script.gameScene==0||script.gameScene==8||script.gameScene==9||script.gameScene==12||script.gameScene==17){
			if(!swingFlag){
				StartCoroutine(Swing());
			}
			// A rising frame can overshoot y1, for example -345 + 0.016*800 = -332.2, and the next
			// frame pulls it back to y1.
			if(transform.localPosition.y>=y1){
			transform.localPosition=new Vector3(transform.localPosition.x,y1,transform.localPosition.z);
			}else if(transform.localPosition.y<y1){
			transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y+Time.deltaTime*speedIn,transform.localPosition.z);
			}
		}else if(script.gameScene==7){
			transform.localScale=new Vector3(width,transform.localScale.y,transform.localScale.z);
			transform.localScale=new Vector3(transform.localScale.x,height,transform.localScale.z);
			if(transform.localPosition.y>=y1){
			transform.localPosition=new Vector3(transform.localPosition.x,y1,transform.localPosition.z);
			}else if(transform.localPosition.y<y1){
			transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y+Time.deltaTime*speedIn,transform.localPosition.z);
			}
		}else if(script.gameScene==18&&!script.omakeFlag){
			if(script_effect.sceneSub==22||script_effect.sceneSub==23){
				if(!swingFlag){
					StartCoroutine(Swing());
				}
				if(transform.localPosition.y>=y1){
				transform.localPosition=new Vector3(transform.localPosition.x,y1,transform.localPosition.z);
				}else if(transform.localPosition.y<y1){
				transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y+Time.deltaTime*speedIn,transform.localPosition.z);
				}
			}else{
				if(transform.localPosition.y<=y2){
				transform.localScale=new Vector3(0,transform.localScale.y,transform.localScale.z);
				transform.localScale=new Vector3(transform.localScale.x,0,transform.localScale.z);
				transform.localPosition=new Vector3(transform.localPosition.x,y2,transform.localPosition.z);
				// Stopping Swing partway skips its final reset of the flag, so it is cleared here.
				StopAllCoroutines();
				swingFlag=false;
				}else if(transform.localPosition.y>y2){
				transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y-Time.deltaTime*speedOut,transform.localPosition.z);
				}
			}
		}else if(script.gameScene==23&&!script.omakeFlag){
			// Same pattern as scene 18, using sceneSub 3 and 4.
			if(script_effect.sceneSub==3||script_effect.sceneSub==4){
				if(!swingFlag){
					StartCoroutine(Swing());
				}
				if(transform.localPosition.y>=y1){
				transform.localPosition=new Vector3(transform.localPosition.x,y1,transform.localPosition.z);
				}else if(transform.localPosition.y<y1){
				transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y+Time.deltaTime*speedIn,transform.localPosition.z);
				}
			}else{
				if(transform.localPosition.y<=y2){
				transform.localScale=new Vector3(0,transform.localScale.y,transform.localScale.z);
				transform.localScale=new Vector3(transform.localScale.x,0,transform.localScale.z);
				transform.localPosition=new Vector3(transform.localPosition.x,y2,transform.localPosition.z);
				StopAllCoroutines();
				swingFlag=false;
				}else if(transform.localPosition.y>y2){
				transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y-Time.deltaTime*speedOut,transform.localPosition.z);
				}
			}
		}else{
			if(transform.localPosition.y<=y2){
			transform.localScale=new Vector3(0,transform.localScale.y,transform.localScale.z);
			transform.localScale=new Vector3(transform.localScale.x,0,transform.localScale.z);
			transform.localPosition=new Vector3(transform.localPosition.x,y2,transform.localPosition.z);
			StopAllCoroutines();
			swingFlag=false;
			}else if(transform.localPosition.y>y2){
			transform.localPosition=new Vector3(transform.localPosition.x,transform.localPosition.y-Time.deltaTime*speedOut,transform.localPosition.z);
			}
		}
	}
	/// <summary>
	/// Four 0.2 s steps, 0.8 s in all: width goes to 1.02, 1.04, 1.02 and then 1.0 times rest,
	/// while height goes to 0.98, 0.96, 0.98 and then 1.0.
	/// </summary>
	public IEnumerator Swing (){
		swingFlag=true;
		
		transform.localScale=new Vector3(width*1.02f,transform.localScale.y,transform.localScale.z);
		transform.localScale=new Vector3(transform.localScale.x,height*0.98f,transform.localScale.z);
		yield return new WaitForSeconds(0.2f);

		transform.localScale=new Vector3(width*1.04f,transform.localScale.y,transform.localScale.z);
		transform.localScale=new Vector3(transform.localScale.x,height*0.96f,transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		
		transform.localScale=new Vector3(width*1.02f,transform.localScale.y,transform.localScale.z);
		transform.localScale=new Vector3(transform.localScale.x,height*0.98f,transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		
		transform.localScale=new Vector3(width,transform.localScale.y,transform.localScale.z);
		transform.localScale=new Vector3(transform.localScale.x,height,transform.localScale.z);
		yield return new WaitForSeconds(0.2f);
		
		// Cleared only after the last wait, so in a showing state Update starts the next Swing on
		// a later frame and the pulse loops.
		swingFlag=false;

	}
}
