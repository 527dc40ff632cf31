/*
 * Shows the fashion background chosen in the gameMain component on the "Main Camera" object, then
 * refreshes the related name, page, cost, coin and change-button displays. Start calls Initialize,
 * which copies the selection into selfID and runs the CharaUpdate coroutine. The coroutine zeroes
 * the Image's alpha, swaps in one of eight sprites, waits 0.02 seconds, makes the Image opaque
 * again and only then asks each dependent display to update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class fashionBG : MonoBehaviour
{
    public Sprite selfSprite1;

    public Sprite selfSprite2;

    public Sprite selfSprite3;

    public Sprite selfSprite4;

    public Sprite selfSprite5;

    public Sprite selfSprite6;

    public Sprite selfSprite7;

    public Sprite selfSprite8;

    /// <summary>
    /// Index of the background shown; 0 to 7 pick selfSprite1 to selfSprite8, and any other value
    /// leaves the Image's current sprite in place.
    /// </summary>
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
        selfID = gameMain.fashionBG;

        StartCoroutine(CharaUpdate());
    }
    
    public virtual IEnumerator  CharaUpdate (){
        gameMain gameMain = GameObject.Find("Main Camera").GetComponent(typeof(gameMain)) as gameMain;
        // Alpha goes to 0 before the sprite swap so the change stays unseen until the short wait
        // below ends.
        Color tempColor = GetComponent<Image>().color;tempColor.a=0;GetComponent<Image>().color=tempColor;
        if (selfID == 0)GetComponent<Image>().sprite=selfSprite1;
        else if (selfID == 1)GetComponent<Image>().sprite=selfSprite2;
        else if (selfID == 2)GetComponent<Image>().sprite=selfSprite3;
        else if (selfID == 3)GetComponent<Image>().sprite=selfSprite4;
        else if (selfID == 4)GetComponent<Image>().sprite=selfSprite5;
        else if (selfID == 5)GetComponent<Image>().sprite=selfSprite6;
        else if (selfID == 6)GetComponent<Image>().sprite=selfSprite7;
        else if (selfID == 7)GetComponent<Image>().sprite=selfSprite8;
        yield return new WaitForSeconds (0.02f);
        Color tempColor2 = GetComponent<Image>().color;tempColor2.a=1;GetComponent<Image>().color=tempColor2;
        // Each display is looked up by its object name on every run, so these scene objects must
        // exist under exactly these names.
        fashionNameBG fashionNameBG = GameObject.Find("FashionNameBG").GetComponent(typeof(fashionNameBG)) as fashionNameBG;
        fashionNameBG.CharaUpdate ();
        fashionPageBG fashionPageBG = GameObject.Find("FashionPageBG").GetComponent(typeof(fashionPageBG)) as fashionPageBG;
        fashionPageBG.CharaUpdate ();
        fashionCostBG fashionCostBG = GameObject.Find("FashionCostBG").GetComponent(typeof(fashionCostBG)) as fashionCostBG;
        fashionCostBG.CharaUpdate ();
        fashionDoscoinBG fashionDoscoinBG = GameObject.Find("FashionDoscoinBG").GetComponent<fashionDoscoinBG>();
        fashionDoscoinBG.CharaUpdate ();
        changeButtonBG changeButtonBG = GameObject.Find("ChangeButtonBG").GetComponent<changeButtonBG>();
        changeButtonBG.CharaUpdate ();
    }
    
    public virtual void  Main (){}
}
