using UnityEngine;
public class homeButton : MonoBehaviour {	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {		
	}
	
	public void OnClickButton(){
		// The clip starts and the scene loads at once, so the sound may be cut off when Main
		// replaces this scene.
		AudioSource audio = GetComponent <AudioSource>();
		audio.Play();
		ChangeScene ();
	}

	
	public void ChangeScene(){
		Application.LoadLevel ("Main");
	}
}
