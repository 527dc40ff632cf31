/*
 * Drives a button that drops into view while gameMain.gameScene is 1 and rises away otherwise,
 * pulsing its scale while shown. Update moves it between the rest heights y1 and y2 and uses
 * swingFlag to keep one Swing coroutine running at a time. A click plays a sound, starts the
 * FadeWhite fade, picks shareText from charaData by scene, and ChangeScene then opens a fixed
 * external URL.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class moreButton : MonoBehaviour {

    public float speedIn;
    public float speedOut;
    public float y1;
    public float y2;
    public float width;
    public float height;



/*
            Reference to Share Data
*/
    public bool swingFlag;
    /// <summary>
    /// Must carry both a gameMain and a charaData component.
    /// </summary>
    public GameObject mainCamera;
    public string shareText;



    
    public 	moreButton () {
    }
    
    
    
    
    public virtual void Start () {

        // Start assigns positions and speeds, replacing any serialized values, and records the
        // rest scale that Swing works from.
        y1 = 280;
        y2 = 800;
        speedIn = 400;
        speedOut = 800;
        width = this.transform.localScale.x;
        height = this.transform.localScale.y;
        float y = y2;
        UnityEngine.Vector3 temp = this.transform.localPosition;
        temp.y = y;
        this.transform.localPosition = temp;
    }
    
    public virtual void Update () {


        //localScaleのSwingはIEnumeratorで無理やり実装


        var main = mainCamera.GetComponent<gameMain>();
        
        if(main.gameScene == 1 )
        {

            // Swing sets swingFlag before its first yield, so only one copy runs; when it clears
            // the flag about 0.8 s later, the next frame starts another, giving a continuous
            // pulse.
            if(!swingFlag)
            {
            StartCoroutine(Swing());
            }



            if(this.transform.localPosition.y <= y1)
            {

                float y = y1;
                UnityEngine.Vector3 temp = this.transform.localPosition;
                temp.y = y;
                this.transform.localPosition = temp;
            }
            else
            {

                if(this.transform.localPosition.y > y1)
                {

                    // At 400 units per second the drop from 800 to 280 takes (800 - 280) / 400 =
                    // 1.3 s.
                    float a = this.transform.localPosition.y - Time.deltaTime * speedIn;
                    UnityEngine.Vector3 temp = this.transform.localPosition;
                    temp.y = a;
                    this.transform.localPosition = temp;


                }

            }

        }
        else
        {



            // Back at y2, the y-scale is set to 0, hiding the button, and swingFlag is cleared;
            // the next Swing rewrites the y-scale from height, so the button reappears when scene
            // 1 returns.
            if(this.transform.localPosition.y >= y2)
            {

                int y = 0;
                UnityEngine.Vector3 temp = this.transform.localScale;
                temp.y = y;
                this.transform.localScale = temp;
                
                
                float a = y2;
                UnityEngine.Vector3 temp1 = this.transform.localPosition;
                temp1.y = a;
                this.transform.localPosition = temp1;
                
                swingFlag = false;
                

            }
            else
            {

                if(this.transform.localPosition.y < y2)
                {

                    // Leaving is twice as fast: 280 to 800 at 800 units per second takes 0.65 s.
                    float a = this.transform.localPosition.y + Time.deltaTime * speedOut;
                    UnityEngine.Vector3 temp = this.transform.localPosition;
                    temp.y = a;
                    this.transform.localPosition = temp;




                }

            }

        }
        
    }
    
    public virtual void OnClickButton () {


        //ボタンが押された時の処理？


        AudioSource audio = this.GetComponent<AudioSource>();
        audio.Play();


        /*
                シェア
        */
        var fadeWhite = ( (fade) GameObject.Find("FadeWhite").GetComponent(typeof(fade)) );
        // The fade runs as a coroutine owned by this button, not by FadeWhite.
        StartCoroutine(fadeWhite.Fade());


        var main = ( (gameMain) mainCamera.GetComponent(typeof(gameMain)) );
        var data = ( (charaData) mainCamera.GetComponent(typeof(charaData)) );
        
        data.ReadShareText();
        data.ReadCharaData();

        // The three checks test different gameScene values, so at most one applies; scene 6 also
        // needs modeSelect 1 and matchStatus 1, and in any other case shareText keeps its previous
        // value.
        if(main.gameScene == 6 && main.modeSelect == 1 && main.matchStatus == 1)
        {

            shareText = data.shareText[1] + data.charaName[main.charaID2] + data.shareText[2];


        }
        if(main.gameScene == 14)
        {

            shareText = data.shareText[1] + data.charaName[main.charaID2] + data.shareText[3];



        }

        if(main.gameScene == 1)
        {

            shareText = data.shareText[0];
        }
         
        
        StartCoroutine(ChangeScene());
        
        
    }
    
    public virtual IEnumerator Swing () {



        swingFlag = true;
        // Four steps 0.2 s apart widen the button while flattening it, then return: with width 100
        // and height 50 the scale goes 102×49, 104×48, 102×49, 100×50.
        float x = width * 1.02f;
        UnityEngine.Vector3 temp = this.transform.localScale;
        temp.x = x;
        this.transform.localScale = temp;
        float y = height * 0.98f;
        UnityEngine.Vector3 temp1 = this.transform.localScale;
        temp1.y = y;
        this.transform.localScale = temp1;

        yield return new WaitForSeconds(0.2f);
         
        
        float a = width * 1.04f;
        UnityEngine.Vector3 temp2 = this.transform.localScale;
        temp2.x = a;
        this.transform.localScale = temp2;
        float b = height * 0.96f;
        UnityEngine.Vector3 temp3 = this.transform.localScale;
        temp3.y = b;
        this.transform.localScale = temp3;
        
        yield return new WaitForSeconds(0.2f);
        
        float c = width * 1.02f;
        UnityEngine.Vector3 temp4 = this.transform.localScale;
        temp4.x = c;
        this.transform.localScale = temp4;
        float d = height * 0.98f;
        UnityEngine.Vector3 temp5 = this.transform.localScale;
        temp5.y = d;
        this.transform.localScale = temp5;
        
        yield return new WaitForSeconds(0.2f);
        
        float e = width * 1f;
        UnityEngine.Vector3 temp6 = this.transform.localScale;
        temp6.x = e;
        this.transform.localScale = temp6;
        float f = height * 1f;
        UnityEngine.Vector3 temp7 = this.transform.localScale;
        temp7.y = f;
        this.transform.localScale = temp7;
        
        // This last wait holds the rest size before the flag clears, making the cycle 0.8 s.
        yield return new WaitForSeconds(0.2f);
         
        
        swingFlag = false;



    }
    
    public virtual IEnumerator ChangeScene () {

        // The 0.05 s wait lets the click sound and fade begin before the URL opens.
        yield return new WaitForSeconds(0.05f);
        Application.OpenURL("http://www.ads.example/click/?clid=CLICK_ID&cpid=CAMPAIGN_ID&gpccid=PARTNER_ID&guid=on");
    }
    
    public virtual void Main () {
    }


}
