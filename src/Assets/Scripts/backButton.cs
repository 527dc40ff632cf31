/*
 * Handles the back button: it plays the attached AudioSource and starts gameMain's Title coroutine
 * when gameScene is 10 or 12, or MainMenu otherwise, on the object named "Main Camera". Start
 * places the button at (-450, 500) and records its scale.
 */
using System;
using UnityEngine;

[Serializable]
public class backButton : MonoBehaviour
{
    public float speedIn;

    public float speedOut;

    public float x1;

    public float y1;

    public float y2;

    public float width;

    public float height;

    public bool swingFlag;

    public int backCount;

    public void Start()
    {
        // The x1 and y2 values set the starting spot. y1 and the speeds are only stored in this
        // class.
        x1 = -450;
        y1 = 320;
        y2 = 500;
        speedIn = 800;
        speedOut = 800;
        width = transform.localScale.x;
        height = transform.localScale.y;
        Vector3 pos = transform.localPosition;
        pos.x = x1;
        transform.localPosition = pos;
        pos = transform.localPosition;
        pos.y = y2;
        transform.localPosition = pos;
    }

    public void OnClickButton()
    {
        AudioSource soundEffect = GetComponent<AudioSource>();
        soundEffect.Play();
        gameMain sc = (gameMain)(GameObject.Find("Main Camera").GetComponent(typeof(gameMain)));
        if (sc.gameScene == 10 || sc.gameScene == 12)
        {
            StartCoroutine(sc.Title());
        }
         else 
        {
            StartCoroutine(sc.MainMenu());
        }
        // backCount cycles through 0, 1 and 2: after three clicks it is back at 0.
        backCount++;
        backCount %= 3;
    }
}
