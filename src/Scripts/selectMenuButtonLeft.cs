/*
 * Left menu arrow: plays its AudioSource and moves the MenuControler's nextMenuNum down one, with
 * a floor of 1.
 */
using UnityEngine;

[System.Serializable]
public class selectMenuButtonLeft : MonoBehaviour {
	
	public bool whileSkip;
	
	public virtual void Start () {
	}
	
	public virtual void OnClickButton () {
		
		AudioSource audioSource1 = (AudioSource)GetComponent(typeof(AudioSource));
		audioSource1.Play();
		
		menuControler mc = ((menuControler)(GameObject.Find("MenuControler").GetComponent(typeof(menuControler))));
		
		// Checks currentMenuNum but changes nextMenuNum: current 3, next 3 gives next 2.
		if (mc.currentMenuNum > 1){
			mc.nextMenuNum = mc.nextMenuNum - 1;
		}else if(mc.currentMenuNum <=1){
			mc.nextMenuNum = 1;
		}
		
		
	}
	
	public virtual void Main () {
	}
}
