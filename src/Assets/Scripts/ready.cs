/*
 * Plays a one-shot animation on the sprite this component sits on, then swaps itself for a spawned
 * copy of another object. Start snaps the object to x 0, y -3.2 in parent space at scale 8 by 8
 * and launches the Effect coroutine. Effect raises the object while fading it in, then squashes
 * and stretches it and returns it to its start scale. Finally it instantiates nokotta at the same
 * spot and destroys its own GameObject. It takes 30 steps of 0.04 seconds plus a final 0.01, so
 * the sequence lasts at least about 1.21 seconds of scaled game time.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ready : MonoBehaviour
{
    /// <summary>
    /// Object cloned at the end of Effect; it must be assigned in the Inspector before the
    /// coroutine reaches its last step, because Instantiate throws on a null original.
    /// </summary>
    public GameObject nokotta;

    public virtual void Start()
    {
        // Transform properties return Vector3 copies, so each change reads the vector, edits one
        // axis and writes it back. Setting the axes one at a time re-reads the value in between,
        // which keeps the other axis as it was.
        Vector3 localPosition = transform.localPosition;
        localPosition.x = 0;
        transform.localPosition = localPosition;
        localPosition = transform.localPosition;
        localPosition.y = -3.2f;
        transform.localPosition = localPosition;
        Vector3 localScale = transform.localScale;
        localScale.x = 8;
        transform.localScale = localScale;
        localScale = transform.localScale;
        localScale.y = 8;
        transform.localScale = localScale;
        // The coroutine resumes after each yield on Unity's scheduler. No other code here stops
        // it; it ends when the object destroys itself.
        StartCoroutine_Auto(Effect());
    }

    public virtual void Update()
    {
    }

    public virtual IEnumerator Effect()
    {
        gameMain gm = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));

        Vector3 position;
        Color color;
        SpriteRenderer sprite;
        Vector3 scale;

        // The first step jumps from -3.2, set in Start, to -2.8. Over eight steps y climbs -2.8,
        // -2.5, -2.3, -2.1, -1.9, -1.7, -1.6, -1.5. The gaps shrink from 0.3 to 0.1, so the rise
        // slows down, while alpha climbs from 0.3 to 1.0 in steps of 0.1.
        position = transform.localPosition;
        position.y = -2.8f;
        transform.localPosition = position;
        // Needs a SpriteRenderer on the same GameObject. Color is a struct, so alpha is changed on
        // a copy and the whole color is assigned back to the renderer.
        sprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        color = sprite.color;
        color.a = 0.3f;
        sprite.color = color;
        // WaitForSeconds counts scaled time and resumes on the first frame after the interval, so
        // at low frame rates or a changed Time.timeScale each step lasts longer than 0.04 seconds.
        yield return new WaitForSeconds(0.04f);

        position = transform.localPosition;
        position.y = -2.5f;
        transform.localPosition = position;
        sprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        color = sprite.color;
        color.a = 0.4f;
        sprite.color = color;
        yield return new WaitForSeconds(0.04f);

        position = transform.localPosition;
        position.y = -2.3f;
        transform.localPosition = position;
        sprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        color = sprite.color;
        color.a = 0.5f;
        sprite.color = color;
        yield return new WaitForSeconds(0.04f);

        position = transform.localPosition;
        position.y = -2.1f;
        transform.localPosition = position;
        sprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        color = sprite.color;
        color.a = 0.6f;
        sprite.color = color;
        yield return new WaitForSeconds(0.04f);

        position = transform.localPosition;
        position.y = -1.9f;
        transform.localPosition = position;
        sprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        color = sprite.color;
        color.a = 0.7f;
        sprite.color = color;
        yield return new WaitForSeconds(0.04f);

        position = transform.localPosition;
        position.y = -1.7f;
        transform.localPosition = position;
        sprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        color = sprite.color;
        color.a = 0.8f;
        sprite.color = color;
        yield return new WaitForSeconds(0.04f);

        position = transform.localPosition;
        position.y = -1.6f;
        transform.localPosition = position;
        sprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        color = sprite.color;
        color.a = 0.9f;
        sprite.color = color;
        yield return new WaitForSeconds(0.04f);

        position = transform.localPosition;
        position.y = -1.5f;
        transform.localPosition = position;
        sprite = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        color = sprite.color;
        color.a = 1f;
        sprite.color = color;
        // From here on the object stays at local y -1.5 and fully opaque; every later step changes
        // only scale.
        yield return new WaitForSeconds(0.04f);

        // In every squash step x plus y stays 16, so widening is matched exactly by flattening.
        // Steps are 0.4 until 10 by 6, then 0.2 until the peak of 11.2 by 4.8.
        scale = transform.localScale;
        scale.x = 8.4f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 7.6f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 8.8f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 7.2f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 9.2f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 6.8f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 9.6f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 6.4f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 6f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10.2f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5.8f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10.4f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5.6f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10.6f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5.4f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10.8f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5.2f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 11f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 11.2f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 4.8f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        // Goes back through the same values in reverse, one step each, so the sequence is
        // symmetric. For example 11 by 5 here mirrors the step before the peak.
        scale = transform.localScale;
        scale.x = 11f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10.8f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5.2f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10.6f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5.4f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10.4f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5.6f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10.2f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 5.8f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 10f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 6f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 9.6f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 6.4f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 9.2f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 6.8f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 8.8f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 7.2f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        scale = transform.localScale;
        scale.x = 8.4f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 7.6f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        // Ends exactly at 8 by 8, the scale set in Start, so the spawned object takes over from an
        // unsquashed shape.
        scale = transform.localScale;
        scale.x = 8f;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = 8f;
        transform.localScale = scale;
        yield return new WaitForSeconds(0.04f);

        // Uses this object's world position and rotation, not the local values set above, so the
        // clone appears where the sprite finished rising. The clone is not parented to this
        // object's parent.
        Instantiate(nokotta, transform.position, transform.rotation);
        // At least one more frame passes here before this object is removed, so for that frame the
        // clone and this sprite are both present.
        yield return new WaitForSeconds(0.01f);

        // Destroy takes effect at the end of the frame. Removing the GameObject also ends this
        // coroutine, so nothing after this line would run.
        Destroy(gameObject);
    }

    public virtual void Main()
    {
    }
}
