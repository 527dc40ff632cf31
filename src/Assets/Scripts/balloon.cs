/*
 * Gives each spawned balloon a random sprite and size in Awake. Update then raises it at a speed
 * that grows with size, repeatedly running the Swing width pulse. The balloon is destroyed once y
 * reaches 10, or when gameScene is 8 or 12. The rise speed is fixed at spawn: 0.5 if the scene was
 * 9, otherwise 2.
 */
using System;
using UnityEngine;

[Serializable]
public class balloon : MonoBehaviour
{
    public float randScale;

    public int rand4;

    public float scaleX;

    public float speedIn;

    public bool swingFlag;

    public Sprite sprite1;

    public Sprite sprite2;

    public Sprite sprite3;

    public Sprite sprite4;

    public void Awake()
    {
        // The float Range gives a value in [-1, 1], so scaleX ends up between 4 and 6.
        randScale = UnityEngine.Random.Range(-1f, 1f);
        // The integer Range yields 1 to 4, so each sprite is chosen with equal chance.
        rand4 = UnityEngine.Random.Range(1, 5);
        if (rand4 == 1)
        {
            GetComponent<SpriteRenderer>().sprite = sprite1;
        }
         else 
        {
            if (rand4 == 2)
            {
                GetComponent<SpriteRenderer>().sprite = sprite2;
            }
             else 
            {
                if (rand4 == 3)
                {
                    GetComponent<SpriteRenderer>().sprite = sprite3;
                }
                 else 
                {
                    if (rand4 == 4)
                    {
                        GetComponent<SpriteRenderer>().sprite = sprite4;
                    }
                }
            }
        }
        scaleX = 5 + randScale;
        Vector3 scale = transform.localScale;
        scale.x = scaleX;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = scaleX;
        transform.localScale = scale;
        Vector3 pos = transform.localPosition;
        // Larger balloons get a slightly smaller z. For example, scaleX 5.5 gives z = -2.055.
        pos.z = -2 - scaleX * 0.01f;
        transform.localPosition = pos;
        transform.rotation = Quaternion.Euler(0, 0, 90);
        gameMain sc = (gameMain)(GameObject.Find("Main Camera").GetComponent(typeof(gameMain)));
        if (sc.gameScene == 9)
        {
            speedIn = 0.5f;
        }
         else 
        {
            speedIn = 2;
        }
    }

    public void Update()
    {
        if (transform.localPosition.y < 10)
        {
            if (!swingFlag)
            {
                StartCoroutine(Swing());
            }
            Vector3 pos = transform.localPosition;
            // Height grows by speedIn × scaleX per second. With scaleX 5, that is 10 units/s at
            // speedIn 2 and 2.5 units/s in scene 9.
            pos.y = transform.localPosition.y + Time.deltaTime * speedIn * scaleX;
            transform.localPosition = pos;
        }
         else 
        {
            Destroy(gameObject);
        }
        gameMain sc = (gameMain)(GameObject.Find("Main Camera").GetComponent(typeof(gameMain)));
        // This check also runs after the height-based Destroy, so it only matters for balloons
        // still below 10.
        if (sc.gameScene == 8 || sc.gameScene == 12)
        {
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Widens x to 1.1, 1.2, 1.1 and then 1.0 times scaleX in 0.2 s steps, 0.8 s in all. swingFlag
    /// keeps one pulse running at a time, and Update restarts it so the pulse loops while the
    /// balloon rises.
    /// </summary>
    public System.Collections.IEnumerator Swing()
    {
        swingFlag = true;
        Vector3 scale = transform.localScale;
        scale.x = scaleX * 1.1f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.2f);
        scale = transform.localScale;
        scale.x = scaleX * 1.2f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.2f);
        scale = transform.localScale;
        scale.x = scaleX * 1.1f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.2f);
        scale = transform.localScale;
        scale.x = scaleX * 1f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.2f);
        swingFlag = false;
    }
}
