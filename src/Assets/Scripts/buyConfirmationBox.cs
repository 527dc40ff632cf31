/*
 * Slides a confirmation panel up into view while gameScene is 17, pulses its scale while it is
 * shown, and refreshes six objects found by name once on each entry. Outside that scene it slides
 * down and collapses. Start fixes the shown and hidden heights and captures the panel's base
 * scale, which Swing works from. swingFlag stops Swing from restarting while it runs, and
 * charaUpdateFlag holds off CharaUpdate until the scene is left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class buyConfirmationBox : MonoBehaviour
{
    /// <summary>
    /// Units per second for the slide in and the slide out.
    /// </summary>
    public float speedIn;
    public float speedOut;
    public float x1;
    public float x2;
    public float y1;
    public float y2;
    public float width;
    public float height;
    public bool swingFlag;
    public bool countDownFlag;
    public int buyFashionType;
    public int buyFashionID;

    public bool charaUpdateFlag;

    public GameObject mainCamera;

    // Start is called before the first frame update
    public void Start()
    {
        x1 = 0;
        x2 = 0;
        // y1 is the resting height when shown and y2 the resting height when hidden.
        y1 = 60;
        y2 = -800;

        speedIn = 2000;
        speedOut = 2000;

        // Takes the base scale from the editor before anything changes it; Swing scales relative
        // to these values and ends back at them.
        width = transform.localScale.x;
        height = transform.localScale.y;

        transform.localPosition = new Vector3(x2, transform.localPosition.y, transform.localPosition.z);
        transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
    }

    // Update is called once per frame
    public void Update()
    {
        gameMain gameMain = mainCamera.GetComponent<gameMain>();

        if (gameMain.gameScene == 17)
        {
            if (!swingFlag) StartCoroutine(Swing());
            // CharaUpdate runs once per visit to scene 17, because its flag is cleared only in the
            // else branch below.
            if (!charaUpdateFlag) StartCoroutine(CharaUpdate());

            if (transform.localPosition.y >= y1)
            {
                transform.localPosition = new Vector3(transform.localPosition.x, y1, transform.localPosition.z);
            }
            else if (transform.localPosition.y < y1)
            {
                // Moves up by speedIn units per second and snaps to y1 once reached. From y2 =
                // -800 to y1 = 60 is 860 units, about 0.43 s at 2000.
                transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y + Time.deltaTime * speedIn, transform.localPosition.z);
            }
        }
        else
        {
            charaUpdateFlag = false;
            if (transform.localPosition.y <= y2)
            {
                // Once hidden, the panel is collapsed to zero scale; Swing rewrites both axes on
                // the next entry.
                transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
                transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
                transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
                swingFlag = false;
            }
            else if (transform.localPosition.y > y2)
            {
                transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y - Time.deltaTime * speedOut, transform.localPosition.z);
            }
        }       
    }

    /// <summary>
    /// Four 0.2 s steps make a 0.8 s cycle. Each step widens the panel by up to 2% while flattening
    /// it by the same amount, and the last step returns it to the base size.
    /// </summary>
    public IEnumerator Swing()
    {
        swingFlag = true;
        transform.localScale = new Vector3(width * 1.01f, transform.localScale.y, transform.localScale.z);
        transform.localScale = new Vector3(transform.localScale.x, height * 0.99f, transform.localScale.z);
        yield return new WaitForSeconds(0.2f);

        transform.localScale = new Vector3(width * 1.02f, transform.localScale.y, transform.localScale.z);
        transform.localScale = new Vector3(transform.localScale.x, height * 0.98f, transform.localScale.z);
        yield return new WaitForSeconds(0.2f);

        transform.localScale = new Vector3(width * 1.01f, transform.localScale.y, transform.localScale.z);
        transform.localScale = new Vector3(transform.localScale.x, height * 0.99f, transform.localScale.z);
        yield return new WaitForSeconds(0.2f);

        transform.localScale = new Vector3(width * 1f, transform.localScale.y, transform.localScale.z);
        transform.localScale = new Vector3(transform.localScale.x, height * 1f, transform.localScale.z);
        yield return new WaitForSeconds(0.2f);

        swingFlag = false;
    }

    /// <summary>
    /// Waits 0.05 s before looking up the six objects by name. Head, body and background refresh as
    /// coroutines started on this component, while name, cost and ability update at once.
    /// </summary>
    public IEnumerator CharaUpdate()
    {
        charaUpdateFlag = true;
        yield return new WaitForSeconds(0.05f);

        buyFashionHead script1 = GameObject.Find("BuyFashionHead").GetComponent<buyFashionHead>();
        StartCoroutine(script1.CharaUpdate());

        buyFashionBody script2 = GameObject.Find("BuyFashionBody").GetComponent<buyFashionBody>();
        StartCoroutine(script2.CharaUpdate());

        buyFashionBG script3 = GameObject.Find("BuyFashionBG").GetComponent<buyFashionBG>();
        StartCoroutine(script3.CharaUpdate());

        buyFashionName script4 = GameObject.Find("BuyFashionName").GetComponent<buyFashionName>();
        script4.CharaUpdate();

        buyFashionCost script5 = GameObject.Find("BuyFashionCost").GetComponent<buyFashionCost>();
        script5.CharaUpdate();

        buyFashionAbility script6 = GameObject.Find("BuyFashionAbility").GetComponent<buyFashionAbility>();
        script6.CharaUpdate();
    }
}
