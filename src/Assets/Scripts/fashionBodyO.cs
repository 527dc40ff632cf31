/*
 * Shows the Hiyoko body sprite selected by gameMain.HiyokoFashionO, then refreshes the matching
 * name, ability, page, cost, coin and change-button displays. Start calls Initialize, which stores
 * the selection in selfID and starts CharaUpdate. That coroutine hides the Image, loads the
 * sprites under Resources/Sprites/HiyokoBodies2 and assigns the one at selfID. It then waits 0.02
 * seconds, restores full alpha and calls CharaUpdate on each display found by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class fashionBodyO : MonoBehaviour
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
        selfID = gameMain.HiyokoFashionO;
        StartCoroutine(CharaUpdate());
    }
    
    public virtual IEnumerator  CharaUpdate (){
        Color tempColor = GetComponent<Image>().color;tempColor.a=0;GetComponent<Image>().color=tempColor;
        // The array is reloaded on every run, replacing whatever was assigned to selfSprite in the
        // inspector; selfID must be a valid index into it.
        selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies2");
        GetComponent<Image>().sprite=selfSprite[selfID];
        yield return new WaitForSeconds (0.02f);
        Color tempColor2 = GetComponent<Image>().color;tempColor2.a=1;GetComponent<Image>().color=tempColor2;
        // These refreshes run only after the new body is visible, and they run in the order
        // listed.
        fashionNameO fashionNameO = GameObject.Find("FashionNameO").GetComponent(typeof(fashionNameO)) as fashionNameO;
        fashionNameO.CharaUpdate ();
        fashionAbilityO fashionAbilityO = GameObject.Find("FashionAbilityO").GetComponent(typeof(fashionAbilityO)) as fashionAbilityO;
        fashionAbilityO.CharaUpdate ();
        fashionPageO fashionPageO = GameObject.Find("FashionPageO").GetComponent(typeof(fashionPageO)) as fashionPageO;
        fashionPageO.CharaUpdate ();
        fashionCostO fashionCostO = GameObject.Find("FashionCostO").GetComponent(typeof(fashionCostO)) as fashionCostO;
        fashionCostO.CharaUpdate ();
        fashionDoscoinO fashionDoscoinO = GameObject.Find("FashionDoscoinO").GetComponent<fashionDoscoinO>();
        fashionDoscoinO.CharaUpdate ();
        changeButtonO changeButtonO = GameObject.Find("ChangeButtonO").GetComponent<changeButtonO>();
        changeButtonO.CharaUpdate ();
    }
    
    public virtual void  Main (){}
}
