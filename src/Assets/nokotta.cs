/*
 * Plays a one-shot pop-up animation for a sprite and then hands control back to the game. Start
 * puts the object at local x 0, y -1.5 with zero scale and launches the Effect coroutine. Effect
 * plays the attached AudioSource, steps the scale up and back down while lowering the
 * SpriteRenderer alpha, then slides the object downward as it fades. At the end it spawns two
 * nokottaSmall prefab copies 0.1 s apart, calls InMatch on the gameMain component of the object
 * named "Main Camera", and destroys this object. The whole run takes at least 0.52 s: twenty-one
 * 0.02 s waits plus one 0.1 s wait.
 */
using UnityEngine;
using System.Collections;

public class nokotta : MonoBehaviour
{
    public GameObject nokottaSmall;

    public void Start()
    {
        // Each line rebuilds the vector from the current values, so the second assignment keeps
        // the x of 0 set just before it.
        transform.localPosition = new Vector3(0, transform.localPosition.y, transform.localPosition.z);
        transform.localPosition = new Vector3(transform.localPosition.x, -1.5f, transform.localPosition.z);
        // Zero x and y scale hides the sprite until the first step of Effect sets scale 1; z is
        // kept.
        transform.localScale = new Vector3(0, 0, transform.localScale.z);
        StartCoroutine("Effect");
    }

    public void Update()
    {
    }

    /// <summary>
    /// Color is a struct, so the copy read from the renderer must be written back for the new alpha
    /// to show.
    /// </summary>
    private void SetAlpha(float alpha)
    {
        Color color = ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color;
        color.a = alpha;
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).color = color;
    }

    public IEnumerator Effect()
    {
        //出現エフェクト
        AudioSource audioSource = GetComponent<AudioSource>();
        audioSource.Play();
        // Scale grows by 2 per 0.02 s step from 1 to 15, then overshoots to 18 before settling
        // back to 12.
        transform.localScale = new Vector3(1, 1, transform.localScale.z);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(3, 3, transform.localScale.z);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(5, 5, transform.localScale.z);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(7, 7, transform.localScale.z);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(9, 9, transform.localScale.z);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(11, 11, transform.localScale.z);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(13, 13, transform.localScale.z);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(15, 15, transform.localScale.z);
        yield return new WaitForSeconds(0.02f);

        // Fading starts here and drops 0.1 with each later step, reaching 0.6 by the time scale is
        // back at 12.
        transform.localScale = new Vector3(18, 18, transform.localScale.z);
        SetAlpha(0.9f);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(15, 15, transform.localScale.z);
        SetAlpha(0.8f);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(13, 13, transform.localScale.z);
        SetAlpha(0.7f);
        yield return new WaitForSeconds(0.02f);

        transform.localScale = new Vector3(12, 12, transform.localScale.z);
        SetAlpha(0.6f);
        yield return new WaitForSeconds(0.02f);

        // The fall speeds up, with y steps of 0.1, 0.1, 0.2, 0.2, 0.2, 0.2, 0.3 and 0.4 taking the
        // object from -1.5 to -3.2, while alpha keeps falling to 0.2.
        transform.localPosition = new Vector3(transform.localPosition.x, -1.6f, transform.localPosition.z);
        yield return new WaitForSeconds(0.02f);
        transform.localPosition = new Vector3(transform.localPosition.x, -1.7f, transform.localPosition.z);
        yield return new WaitForSeconds(0.02f);
        transform.localPosition = new Vector3(transform.localPosition.x, -1.9f, transform.localPosition.z);
        yield return new WaitForSeconds(0.02f);
        transform.localPosition = new Vector3(transform.localPosition.x, -2.1f, transform.localPosition.z);
        yield return new WaitForSeconds(0.02f);
        transform.localPosition = new Vector3(transform.localPosition.x, -2.3f, transform.localPosition.z);
        SetAlpha(0.5f);
        yield return new WaitForSeconds(0.02f);
        transform.localPosition = new Vector3(transform.localPosition.x, -2.5f, transform.localPosition.z);
        SetAlpha(0.4f);
        yield return new WaitForSeconds(0.02f);
        transform.localPosition = new Vector3(transform.localPosition.x, -2.8f, transform.localPosition.z);
        SetAlpha(0.3f);
        yield return new WaitForSeconds(0.02f);
        transform.localPosition = new Vector3(transform.localPosition.x, -3.2f, transform.localPosition.z);
        SetAlpha(0.2f);
        yield return new WaitForSeconds(0.02f);

        // The copies use the world position and rotation, so they appear where the faded sprite
        // ended.
        Instantiate(nokottaSmall, transform.position, transform.rotation);
        yield return new WaitForSeconds(0.1f);
        Instantiate(nokottaSmall, transform.position, transform.rotation);
        // If no object has that name, Find returns null and this line throws, which stops the
        // coroutine before Destroy runs.
        gameMain gameMain = (gameMain)GameObject.Find("Main Camera").GetComponent("gameMain");
        gameMain.InMatch();
        yield return new WaitForSeconds(0.02f);
        Destroy(gameObject);
    }
}
