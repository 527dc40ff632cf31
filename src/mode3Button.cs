/*
 * Plays the button's own sound on click and, unless buttonFlag is set, has the gameMain on the
 * object named "Main Camera" run its ChangeFashion coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class mode3Button : MonoBehaviour {

    public bool buttonFlag;


    public 	mode3Button () {}


    
    public virtual void Start () {
    }
    
    public virtual void Update () {
    }
    
    public virtual void OnClickButton () {
        
        AudioSource audio = this.GetComponent<AudioSource>();
        audio.Play();
        if (!buttonFlag) {
            StartCoroutine(ChangeScene());
        }
    }
    
    public virtual IEnumerator ChangeScene () {

        gameMain main = ( (gameMain) GameObject.Find("Main Camera").GetComponent(typeof(gameMain)) );
        // Started through main, so the coroutine belongs to gameMain rather than to this button.
        main.StartCoroutine(main.ChangeFashion());

        yield break;
    }


    
    public virtual void Main () {
    }


}
