/*
 * Slides a box in from above and back out depending on gameMain.gameScene, wobbling its scale
 * while it is shown. Start records the original scale and parks the box at the hidden height y2.
 * Each Update reads gameScene from mainCamera: in scene 8 or 17 the box moves down toward y1 at
 * speedIn units per second, otherwise it moves up toward y2 at speedOut and, once there, collapses
 * to zero scale. In scene 8, Swing restarts whenever swingFlag is clear, so the wobble repeats
 * every 0.8 seconds.
 */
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
    
    /// <summary>
    /// Set while Swing runs so Update does not start overlapping copies; cleared at the end of
    /// Swing and when the box parks at y2.
    /// </summary>
    public bool swingFlag;
    
    public bool countDownFlag;
    public GameObject mainCamera;
    public virtual void Start ()
    {
        y1 = 108;
        y2 = 800;
        speedIn = 1000;
        speedOut = 1600;
        // Scale is captured before Update can zero it, so Swing can scale from the full size.
        width = transform.localScale.x;
        height = transform.localScale.y;
        var tempPosition = transform.localPosition;tempPosition.y=y2;transform.localPosition=tempPosition;
    }
    
    public virtual void Update ()
    {
        gameMain gameMain = mainCamera.GetComponent(typeof(gameMain)) as gameMain;
        if ((gameMain.gameScene == 8 || gameMain.gameScene == 17))
        {
            if ((gameMain.gameScene == 8 && !swingFlag))
                StartCoroutine(this.Swing());
            // The box can step past y1 in one frame, and the next frame snaps it back. Example:
            // starting at 800 with speedIn 1000, it needs about 0.69 seconds to cover the 692
            // units down to 108.
            if (transform.localPosition.y <= y1)
            {
                var tempPosition = transform.localPosition;tempPosition.y=y1;transform.localPosition=tempPosition;
            }
            else if (transform.localPosition.y > y1)
            {
                var tempPosition = transform.localPosition;tempPosition.y=transform.localPosition.y - Time.deltaTime * speedIn;transform.localPosition=tempPosition;
            }
        }
        else if (transform.localPosition.y >= y2)
        {
            var tempScale = transform.localScale;tempScale.x=0;transform.localScale=tempScale;
            tempScale = transform.localScale;tempScale.y=0;transform.localScale=tempScale;
            var tempPosition = transform.localPosition;tempPosition.y=y2;transform.localPosition=tempPosition;
            this.swingFlag = false;
        }
        else if (transform.localPosition.y < y2)
        {
            var tempPosition = transform.localPosition;tempPosition.y=transform.localPosition.y + Time.deltaTime * speedOut;transform.localPosition=tempPosition;
        }
    }
    
    public virtual IEnumerator Swing ()
    {
        swingFlag = true;
        var tempScale = transform.localScale;tempScale.x=width * 1.01f;transform.localScale=tempScale;
        tempScale = transform.localScale;tempScale.y=height * 0.99f;transform.localScale=tempScale;
        yield return new WaitForSeconds(0.2f);
        tempScale = transform.localScale;tempScale.x=width * 1.02f;transform.localScale=tempScale;
        tempScale = transform.localScale;tempScale.y=height * 0.98f;transform.localScale=tempScale;
        yield return new WaitForSeconds(0.2f);
        tempScale = transform.localScale;tempScale.x=width * 1.01f;transform.localScale=tempScale;
        tempScale = transform.localScale;tempScale.y=height * 0.99f;transform.localScale=tempScale;
        yield return new WaitForSeconds(0.2f);
        tempScale = transform.localScale;tempScale.x=width * 1;transform.localScale=tempScale;
        tempScale = transform.localScale;tempScale.y=height * 1;transform.localScale=tempScale;
        yield return new WaitForSeconds(0.2f);
        this.swingFlag = false;
    }
    
    public virtual void Main (){}
}
