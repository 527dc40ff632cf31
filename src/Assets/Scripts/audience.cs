/*
 * Animates one audience sprite from the state of gameMain on mainCamera. Start stores its local
 * position and scale and applies them through CharaInitialize. Each frame, Update sets z from y.
 * In scene 6 it runs the WinAction flash, which can also spawn a heart, with winFlag blocking
 * re-entry. In most other scenes it plays random blinks, and in scene 9 it adds a tint and rare
 * hearts. A second check moves the sprite off to x = 1200 in some scenes and clears
 * initializeFlag, so CharaInitialize restores the stored transform once when a later scene allows
 * it.
 */
using System;
using UnityEngine;

[Serializable]
public class audience : MonoBehaviour
{
    public Sprite sprite1;

    public Sprite sprite2;

    public float initialX;

    public float initialY;

    public float initialW;

    public float initialH;

    public int random120;

    public int random400;

    public int random2;

    public bool winFlag;

    public GameObject heart;

    public bool initializeFlag;

    public GameObject mainCamera;

    public void Start()
    {
        initialX = transform.localPosition.x;
        initialY = transform.localPosition.y;
        initialW = transform.localScale.x;
        initialH = transform.localScale.y;
        CharaInitialize();
    }

    public void Update()
    {
        Vector3 pos = transform.localPosition;
        // Depth follows height: at y = 20 the z is 1, and at y = -10 it is -2, so lower sprites
        // get a smaller z.
        pos.z = transform.localPosition.y / 10 - 1;
        transform.localPosition = pos;
        gameMain gameScript = (gameMain)(mainCamera.GetComponent(typeof(gameMain)));
        // WinAction sets winFlag before its first yield, so the next frame skips this branch until
        // the 1.8 s flash ends. While the flag is set in scene 6, control falls to the else
        // branch, where GeneralAction may also fire.
        if (gameScript.gameScene == 6 && !winFlag)
        {
            // In modeSelect 1 the win action needs matchStatus 1. In modeSelect 2 it runs whatever
            // the status is.
            if (gameScript.modeSelect == 1 && gameScript.matchStatus == 1)
            {
                StartCoroutine(WinAction());
                // The integer Range excludes its upper bound, so this yields 1 or 2 and a heart
                // spawns half the time.
                random2 = UnityEngine.Random.Range(1, 3);
                if (random2 == 1)
                {
                    Heart();
                }
            }
             else if (gameScript.modeSelect == 2)
            {
                StartCoroutine(WinAction());
                random2 = UnityEngine.Random.Range(1, 3);
                if (random2 == 1)
                {
                    Heart();
                }
            }
        }
         else 
        {
            if (gameScript.gameScene != 10 && gameScript.gameScene != 18 && gameScript.gameScene != 19 && gameScript.gameScene != 20 && gameScript.gameScene != 21 && gameScript.gameScene != 22)
            {
                // The value falls in 1..119, so a blink starts on about one frame in 119.
                random120 = UnityEngine.Random.Range(1, 120);
                if (random120 == 1)
                {
                    StartCoroutine(GeneralAction());
                }
                if (gameScript.gameScene == 9)
                {
                    GetComponent<SpriteRenderer>().color = new Color(0.95f, 0.8f, 0.8f);
                    // In scene 9 a heart appears on about one frame in 399.
                    random400 = UnityEngine.Random.Range(1, 400);
                    if (random400 == 1)
                    {
                        Heart();
                    }
                }
            }
        }
        // Moving x to 1200 takes the sprite off its place. Clearing initializeFlag makes a later
        // allowed scene restore the stored transform.
        if (gameScript.gameScene == 8 || gameScript.gameScene == 10 || gameScript.gameScene == 17 || gameScript.gameScene == 18 || gameScript.gameScene == 19 || gameScript.gameScene == 20 || gameScript.gameScene == 21 || gameScript.gameScene == 22)
        {
            Vector3 hidden = transform.localPosition;
            hidden.x = 1200;
            transform.localPosition = hidden;
            initializeFlag = false;
        }
         else 
        {
            // In these scenes the current transform is kept, but clearing the flag still schedules
            // one restore afterward.
            if (gameScript.gameScene == 6 || gameScript.gameScene == 12 || gameScript.gameScene == 13)
            {
                initializeFlag = false;
            }
             else 
            {
                if (!initializeFlag)
                {
                    CharaInitialize();
                }
            }
        }
    }

    /// <summary>
    /// Restores the values captured in Start. Setting initializeFlag first makes Update call this
    /// only once after each hide or reset.
    /// </summary>
    public void CharaInitialize()
    {
        initializeFlag = true;
        Vector3 pos = transform.localPosition;
        pos.x = initialX;
        transform.localPosition = pos;
        pos = transform.localPosition;
        pos.y = initialY;
        transform.localPosition = pos;
        Vector3 scale = transform.localScale;
        scale.x = initialW;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = initialH;
        transform.localScale = scale;
    }

    /// <summary>
    /// Shows sprite2 for 0.5 s as a single blink.
    /// </summary>
    public System.Collections.IEnumerator GeneralAction()
    {
        GetComponent<SpriteRenderer>().sprite = sprite2;
        yield return new WaitForSeconds(0.5f);
        GetComponent<SpriteRenderer>().sprite = sprite1;
    }

    /// <summary>
    /// Alternates the sprites at 0.2 s steps and holds the last sprite2 for 0.6 s, which is 1.8 s
    /// in total, then clears winFlag.
    /// </summary>
    public System.Collections.IEnumerator WinAction()
    {
        winFlag = true;
        GetComponent<SpriteRenderer>().sprite = sprite2;
        yield return new WaitForSeconds(0.2f);
        GetComponent<SpriteRenderer>().sprite = sprite1;
        yield return new WaitForSeconds(0.2f);
        GetComponent<SpriteRenderer>().sprite = sprite2;
        yield return new WaitForSeconds(0.2f);
        GetComponent<SpriteRenderer>().sprite = sprite1;
        yield return new WaitForSeconds(0.2f);
        GetComponent<SpriteRenderer>().sprite = sprite2;
        yield return new WaitForSeconds(0.2f);
        GetComponent<SpriteRenderer>().sprite = sprite1;
        yield return new WaitForSeconds(0.2f);
        GetComponent<SpriteRenderer>().sprite = sprite2;
        yield return new WaitForSeconds(0.6f);
        GetComponent<SpriteRenderer>().sprite = sprite1;
        winFlag = false;
    }

    /// <summary>
    /// Spawns a heart prefab at this object's localPosition, with mainCamera's local rotation.
    /// </summary>
    public void Heart()
    {
        Quaternion rotation = mainCamera.transform.localRotation;
        Instantiate(this.heart, transform.localPosition, rotation);
    }
}
