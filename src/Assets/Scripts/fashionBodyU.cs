/*
 * Shows the Hiyoko body sprite for gameMain.HiyokoFashionU. Start calls Initialize, which copies
 * the value to selfID and starts CharaUpdate to hide the Image, load
 * Resources/Sprites/HiyokoBodies1, assign the sprite at selfID and show it again after 0.02
 * seconds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class fashionBodyU : MonoBehaviour
{
    public Sprite[] selfSprite;

    public int selfID;
    
    public virtual void  Start ()
    {
        Initialize ();
    }

    public virtual void  Update ()
    {
        
    }

    public virtual void  Initialize ()
    {
        gameMain gameMain = GameObject.Find("Main Camera").GetComponent(typeof(gameMain)) as gameMain;
        selfID = gameMain.HiyokoFashionU;
        StartCoroutine(CharaUpdate());
    }
    
    public virtual IEnumerator  CharaUpdate (){
        Color tempColor = GetComponent<Image>().color;tempColor.a=0;GetComponent<Image>().color=tempColor;
        selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies1");
        // Throws if selfID is negative or not below the loaded sprite count.
        GetComponent<Image>().sprite=selfSprite[selfID];
        yield return new WaitForSeconds (0.02f);
        Color tempColor2 = GetComponent<Image>().color;tempColor2.a=1;GetComponent<Image>().color=tempColor2;
    }
    
    public virtual void  Main (){}
}
