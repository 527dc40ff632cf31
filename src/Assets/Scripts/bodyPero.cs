/*
 * Shows one character body sprite and animates it. CharaUpdate reads the body's scale, vertical
 * offset, sprite and availability for charaID1 from the charaData component on mainCamera. Update
 * then either loops BodySwing or hides the body by zeroing its scale. charaBodyScale and
 * charaBodyOffset, filled in by CharaUpdate, are the base values that every BodySwing frame
 * multiplies. swingFlag stops a second swing from starting while one is still running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class bodyPero : MonoBehaviour
{
    /// <summary>
    /// Index into the per-character arrays of charaData; it picks which entry CharaUpdate copies.
    /// </summary>
    public int charaID1;
    public int charaBodyType;
    public float charaBodyScale;
    public float charaBodyOffset;
    public Sprite[] selfSprite;

    /// <summary>
    /// True while a BodySwing coroutine runs; Update checks it so swings never overlap.
    /// </summary>
    public bool swingFlag;
    /// <summary>
    /// Copied from charaData by CharaUpdate. A value of 1 allows the swing and a white tint; any
    /// other value keeps the body black and, through Update, at zero scale.
    /// </summary>
    public int charaAvailable;

    /// <summary>
    /// Must carry both the gameMain and charaData components, which are fetched from it on each
    /// use.
    /// </summary>
    public GameObject mainCamera;

    // Start is called before the first frame update
    public void Start()
    {
    }

    // Update is called once per frame
    public void Update()
    {
        gameMain gameMain = mainCamera.GetComponent<gameMain>();

        // Swinging happens only in scene 9 for an available character. When one swing ends, the
        // next frame starts another, so the motion loops.
        if (gameMain.gameScene == 9 && charaAvailable == 1)
        {
            if (!swingFlag) StartCoroutine(BodySwing());
        }
        else
        {
            // Zeroing x and y hides the body; the scale comes back only when BodySwing or
            // CharaUpdate writes it again.
            transform.localScale = new Vector3(0, 0, transform.localScale.z);
        }
    }

    /// <summary>
    /// Hides the body, applies the stored data and sprite, then shows it again with the
    /// availability tint after the 0.02 s pause; that pause is why it must run as a coroutine.
    /// </summary>
    public IEnumerator CharaUpdate()
    {
        int a = 0;
        // Alpha 0 keeps the sprite swap and resize out of sight until after the wait.
        Color color = GetComponent<SpriteRenderer>().color;
        color.a = a;
        GetComponent<SpriteRenderer>().color = color;

        gameMain gameMain = mainCamera.GetComponent<gameMain>();
        charaData charaData = mainCamera.GetComponent<charaData>();

        // charaID1 must be a valid index for all four charaData arrays read here.
        charaBodyType = charaData.charaBodyType[charaID1];
        charaBodyScale = charaData.charaBodyScale[charaID1];
        charaBodyOffset = charaData.charaBodyOffset[charaID1];

        float y = charaBodyOffset;
        transform.localPosition = new Vector3(transform.localPosition.x, y, transform.localPosition.z);
        float a1 = charaBodyScale;
        // x and y get the same scale, so the body keeps its proportions; BodySwing then varies
        // both around this value.
        transform.localScale = new Vector3(a1, transform.localScale.y, transform.localScale.z);
        float b1 = charaBodyScale;
        transform.localScale = new Vector3(transform.localScale.x, b1, transform.localScale.z);

        // Types 0 and -1 index their sheets by the gameMain fashion values. Types 1 to 80 fall
        // into one of five sheets of 16 and are indexed by (type - 1) % 16; for example, type 20
        // loads EnemyBodies2 and shows element 19 % 16 = 3. Any other type keeps the previous
        // sprite.
        if (charaBodyType == 0)
        {
            selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies1");
            GetComponent<SpriteRenderer>().sprite = selfSprite[gameMain.HiyokoFashionU];
        }
        else if (charaBodyType == -1)
        {
            selfSprite = Resources.LoadAll<Sprite>("Sprites/HiyokoBodies2");
            GetComponent<SpriteRenderer>().sprite = selfSprite[gameMain.HiyokoFashionO];
        }
        else if (charaBodyType >= 1 && charaBodyType <= 16)
        {
            selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies1");
            GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
        }
        else if (charaBodyType >= 17 && charaBodyType <= 32)
        {
            selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies2");
            GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
        }
        else if (charaBodyType >= 33 && charaBodyType <= 48)
        {
            selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies3");
            GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
        }
        else if (charaBodyType >= 49 && charaBodyType <= 64)
        {
            selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies4");
            GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
        }
        else if (charaBodyType >= 65 && charaBodyType <= 80)
        {
            selfSprite = Resources.LoadAll<Sprite>("Sprites/EnemyBodies5");
            GetComponent<SpriteRenderer>().sprite = selfSprite[(charaBodyType - 1) % 16];
        }

        yield return new WaitForSeconds(0.02f);

        int a2 = 1;
        Color color1 = GetComponent<SpriteRenderer>().color;
        color1.a = a2;
        GetComponent<SpriteRenderer>().color = color1;

        // Availability is read only after the wait, so Update sees the new value only from here
        // on.
        charaAvailable = charaData.charaAvailable[charaID1];

        // An unavailable character stays visible as a black silhouette of the same sprite, with
        // alpha 1 from the new Color.
        if (charaAvailable == 1) GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
        else GetComponent<SpriteRenderer>().color = new Color(0, 0, 0);
    }

    /// <summary>
    /// Runs eight 0.05 s frames, about 0.4 s in all. Each frame sets y to a fraction of
    /// charaBodyOffset and squashes one scale axis while stretching the other. With a scale of 2,
    /// the first frame gives a y scale of 1.76 and an x scale of 2.16. The height peaks at 0.96 of
    /// the offset and ends at 0.78, with both scales back at charaBodyScale.
    /// </summary>
    public IEnumerator BodySwing()
    {
        swingFlag = true;
        float y1 = charaBodyOffset * 0.72f;
        transform.localPosition = new Vector3(transform.localPosition.x, y1, transform.localPosition.z);
        float ay1 = charaBodyScale * 0.88f;
        transform.localScale = new Vector3(transform.localScale.x, ay1, transform.localScale.z);
        float fx1 = charaBodyScale * 1.08f;
        transform.localScale = new Vector3(fx1, transform.localScale.y, transform.localScale.z);
        yield return new WaitForSeconds(0.05f);

        float y2 = charaBodyOffset * 0.78f;
        transform.localPosition = new Vector3(transform.localPosition.x, y2, transform.localPosition.z);
        float ay2 = charaBodyScale * 0.92f;
        transform.localScale = new Vector3(transform.localScale.x, ay2, transform.localScale.z);
        float fx2 = charaBodyScale * 1.04f;
        transform.localScale = new Vector3(fx2, transform.localScale.y, transform.localScale.z);
        yield return new WaitForSeconds(0.05f);

        float y3 = charaBodyOffset * 0.84f;
        transform.localPosition = new Vector3(transform.localPosition.x, y3, transform.localPosition.z);
        float ay3 = charaBodyScale * 0.96f;
        transform.localScale = new Vector3(transform.localScale.x, ay3, transform.localScale.z);
        float fx3 = charaBodyScale * 1.02f;
        transform.localScale = new Vector3(fx3, transform.localScale.y, transform.localScale.z);
        yield return new WaitForSeconds(0.05f);

        float y4 = charaBodyOffset * 0.9f;
        transform.localPosition = new Vector3(transform.localPosition.x, y4, transform.localPosition.z);
        float ay4 = charaBodyScale * 1f;
        transform.localScale = new Vector3(transform.localScale.x, ay4, transform.localScale.z);
        float fx4 = charaBodyScale * 1f;
        transform.localScale = new Vector3(fx4, transform.localScale.y, transform.localScale.z);
        yield return new WaitForSeconds(0.05f);

        float y5 = charaBodyOffset * 0.96f;
        transform.localPosition = new Vector3(transform.localPosition.x, y5, transform.localPosition.z);
        float ay5 = charaBodyScale * 1.04f;
        transform.localScale = new Vector3(transform.localScale.x, ay5, transform.localScale.z);
        float fx5 = charaBodyScale * 0.98f;
        transform.localScale = new Vector3(fx5, transform.localScale.y, transform.localScale.z);
        yield return new WaitForSeconds(0.05f);

        float y6 = charaBodyOffset * 0.9f;
        transform.localPosition = new Vector3(transform.localPosition.x, y6, transform.localPosition.z);
        float ay6 = charaBodyScale * 1.08f;
        transform.localScale = new Vector3(transform.localScale.x, ay6, transform.localScale.z);
        float fx6= charaBodyScale * 0.96f;
        transform.localScale = new Vector3(fx6, transform.localScale.y, transform.localScale.z);
        yield return new WaitForSeconds(0.05f);

        float y7 = charaBodyOffset * 0.84f;
        transform.localPosition = new Vector3(transform.localPosition.x, y7, transform.localPosition.z);
        float ay7 = charaBodyScale * 1.04f;
        transform.localScale = new Vector3(transform.localScale.x, ay7, transform.localScale.z);
        float fx7 = charaBodyScale * 0.98f;
        transform.localScale = new Vector3(fx7, transform.localScale.y, transform.localScale.z);
        yield return new WaitForSeconds(0.05f);

        float y8 = charaBodyOffset * 0.78f;
        transform.localPosition = new Vector3(transform.localPosition.x, y8, transform.localPosition.z);
        float ay8 = charaBodyScale * 1f;
        transform.localScale = new Vector3(transform.localScale.x, ay8, transform.localScale.z);
        float fx8 = charaBodyScale * 1f;
        transform.localScale = new Vector3(fx8, transform.localScale.y, transform.localScale.z);
        yield return new WaitForSeconds(0.05f);

        // Clearing the flag lets Update start the next swing on its next frame.
        swingFlag = false;
    }
}
