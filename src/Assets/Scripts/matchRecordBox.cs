/*
 * Shows a record box in gameScene 16 while mode1WinRecord is above zero by sliding it down from y2
 * to y1 and pulsing its scale, and otherwise slides it back up and collapses it to zero scale.
 * Update reads gameMain from mainCamera each frame and starts Swing whenever swingFlag is clear.
 * Swing holds that flag through its four 0.2 second steps, so the pulse repeats while the box
 * stays in.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class matchRecordBox : MonoBehaviour
{
    public float speedIn;
    public float speedOut;
    public float x1;
    public float x2;
    public float y1;
    public float y2;
    public float width;
    public float height;
    public bool swingFlag;
    public GameObject mainCamera;
    public virtual void Start()
    {
        x1 = 0;
        x2 = 0;
        y1 = 108;
        y2 = 500;
        speedIn = 800;
        speedOut = 1200;
        // The scale at Start is the full size that Swing scales from and restores; the box is then
        // placed off-screen at y2.
        width = transform.localScale.x;
        height = transform.localScale.y;
        transform.localPosition = new Vector3(x2, transform.localPosition.y, transform.localPosition.z);
        transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
    }
    public virtual void Update()
    {
        gameMain main = (gameMain)mainCamera.GetComponent(typeof(gameMain));
        if (main.gameScene == 16 && main.mode1WinRecord > 0)
        {
            if (!swingFlag)
            {
                StartCoroutine(Swing());
            }
            // Moving downward, so reaching or passing y1 means arrival and the box is clamped
            // there. From 500 to 108 at 800 units per second the descent takes about 0.49 seconds.
            if (transform.localPosition.y <= y1)
            {
                transform.localPosition = new Vector3(transform.localPosition.x, y1, transform.localPosition.z);
            }
            else
            {
                if (transform.localPosition.y > y1)
                {
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - Time.deltaTime * speedIn, transform.localPosition.z);
                }
            }
        }
        else
        {
            // Leaving upward at speedOut 1200, the 392 units take about 0.33 seconds; at y2 the
            // box is hidden by zero scale and the pulse stopped, and only a new Swing run brings
            // its scale back.
            if (transform.localPosition.y >= y2)
            {
                transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
                transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
                transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
                StopAllCoroutines();
                swingFlag = false;
            }
            else
            {
                if (transform.localPosition.y < y2)
                {
                    transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + Time.deltaTime * speedOut, transform.localPosition.z);
                }
            }
        }
    }
    public virtual System.Collections.IEnumerator Swing()
    {
        swingFlag = true;
        // Each step sets width and height separately, widening while flattening: 2%, then 4%, then
        // 2%, ending at the full Start size.
        transform.localScale = new Vector3(width * 1.02f, transform.localScale.y, transform.localScale.z);
        transform.localScale = new Vector3(transform.localScale.x, height * 0.98f, transform.localScale.z);
        yield return new WaitForSeconds(0.2f);
        transform.localScale = new Vector3(width * 1.04f, transform.localScale.y, transform.localScale.z);
        transform.localScale = new Vector3(transform.localScale.x, height * 0.96f, transform.localScale.z);
        yield return new WaitForSeconds(0.2f);
        transform.localScale = new Vector3(width * 1.02f, transform.localScale.y, transform.localScale.z);
        transform.localScale = new Vector3(transform.localScale.x, height * 0.98f, transform.localScale.z);
        yield return new WaitForSeconds(0.2f);
        transform.localScale = new Vector3(width * 1f, transform.localScale.y, transform.localScale.z);
        transform.localScale = new Vector3(transform.localScale.x, height * 1f, transform.localScale.z);
        yield return new WaitForSeconds(0.2f);
        swingFlag = false;
    }
    public virtual void Main(){}
}
