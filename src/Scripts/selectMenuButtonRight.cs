/*
 * Right menu arrow: plays its AudioSource and moves the MenuControler's nextMenuNum up one, capped
 * at maxMenuNum.
 */
using UnityEngine;

[System.Serializable]
public class selectMenuButtonRight : MonoBehaviour {
	
	public bool whileSkip;
	
	public virtual void Start () {
	}
	
	public virtual void OnClickButton () {
		AudioSource audioSource1 = (AudioSource)GetComponent(typeof(AudioSource));
		audioSource1.Play();
		
		menuControler mc = ((menuControler)(GameObject.Find("MenuControler").GetComponent(typeof(menuControler))));
		
		// Checks currentMenuNum but changes nextMenuNum: current 2, next 2, max 4 gives next 3.
		if (mc.currentMenuNum < mc.maxMenuNum){
			mc.nextMenuNum = mc.nextMenuNum + 1;
		}else if (mc.currentMenuNum >= mc.maxMenuNum){
			mc.nextMenuNum = mc.maxMenuNum;
		}
	}
	
	public virtual void Main () {
	}
}
