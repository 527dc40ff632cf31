using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class fashionBoxBG : MonoBehaviour
{
    public float speedIn;
    
    public float speedOut;
    
    public float y1;
    
    public float y2;
    
    public float width;
    
    public float height;
    
    public bool swingFlag;
    
    public bool countDownFlag;
    public GameObject mainCamera;
    public virtual void Start ()
    {
        y1 = 108;
        y2 = 800;
        speedIn = 1000;
        speedOut = 1600;
        width = transform.localScale.x;
        height = transform.localScale.y;
        var x = y2;
        var tempPosition = transform.localPosition;tempPosition.y=x;transform.localPosition=tempPosition;
    }
    
    public virtual void Update ()
    {
        gameMain gameMain = mainCamera.GetComponent(typeof(gameMain)) as gameMain;
        if ((gameMain.gameScene == 8 || gameMain.gameScene == 17))
        {
            if ((gameMain.gameScene == 8 && !swingFlag))
                StartCoroutine(this.Swing());
            if (transform.localPosition.y <= y1)
            {
                var x = y1;
                var tempPosition2 = transform.localPosition;tempPosition2.y=x;transform.localPosition=tempPosition2;
            }
            else if (transform.localPosition.y > y1)
            {
                var x6 = transform.localPosition.y - Time.deltaTime * speedIn;
                var tempPosition3 = transform.localPosition;tempPosition3.y=x6;transform.localPosition=tempPosition3;
            }
        }
        else if (transform.localPosition.y >= y2)
        {
            var x7 = 0;
            var tempPosition4 = transform.localScale;tempPosition4.x=x7;transform.localScale=tempPosition4;
            var x8 = 0;
            var tempPosition5 = transform.localScale;tempPosition5.y=x8;transform.localScale=tempPosition5;
            var x9 = y2;
            var tempPosition6 = transform.localPosition;tempPosition6.y=x9;transform.localPosition=tempPosition6;
            this.swingFlag = false;
        }
        else if (transform.localPosition.y < y2)
        {
            var x10 = transform.localPosition.y + Time.deltaTime * speedOut;
            var tempPosition7 = transform.localPosition;tempPosition7.y=x10;transform.localPosition=tempPosition7;
        }
    }
    
    public virtual IEnumerator Swing ()
    {
        swingFlag = true;
        var x = width * 1.01f;
        var tempPosition8 = transform.localScale;tempPosition8.x=x;transform.localScale=tempPosition8;
        var y = height * 0.99f;
        var tempPosition9 = transform.localScale;tempPosition9.y=y;transform.localScale=tempPosition9;
        yield return new WaitForSeconds(0.2f);
        var x11 = width * 1.02f;
        var tempPosition10 = transform.localScale;tempPosition10.x=x11;transform.localScale=tempPosition10;
        var x12 = height * 0.98f;
        var tempPosition11 = transform.localScale;tempPosition11.y=x12;transform.localScale=tempPosition11;
        yield return new WaitForSeconds(0.2f);
        var x13 = width * 1.01f;
        var tempPosition12 = transform.localScale;tempPosition12.x=x13;transform.localScale=tempPosition12;
        var x14 = height * 0.99f;
        var tempPosition13 = transform.localScale;tempPosition13.y=x14;transform.localScale=tempPosition13;
        yield return new WaitForSeconds(0.2f);
        var x15 = width * 1;
        var tempPosition14 = transform.localScale;tempPosition14.x=x15;transform.localScale=tempPosition14;
        var x16 = height * 1;
        var tempPosition15 = transform.localScale;tempPosition15.y=x16;transform.localScale=tempPosition15;
        yield return new WaitForSeconds(0.2f);
        this.swingFlag = false;
    }
    
    public virtual void Main (){}
}
