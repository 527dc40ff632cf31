/*
 * On click, plays the button's sound and starts the FadeWhite fade as a coroutine owned by this
 * button; after a 0.05 s wait, ChangeScene opens a fixed external URL.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class moreGamesButton : MonoBehaviour {


    
    public 	moreGamesButton () {
    }
    
    
    
    
    public virtual void Start () {
    }
    
    public virtual void Update () {
    }
    
    public virtual void OnClickButton () {
        AudioSource audio = this.GetComponent<AudioSource>();
        audio.Play();
        var fadeWhite = ( (fade) GameObject.Find("FadeWhite").GetComponent(typeof(fade)) );
        StartCoroutine(fadeWhite.Fade());
        StartCoroutine(ChangeScene());
    }
    
    public virtual IEnumerator ChangeScene () {

        yield return new WaitForSeconds(0.05f);
        Application.OpenURL("http://games-studio.example");
    }
    
    public virtual void Main () {
    }


}
