/*
 * Fades in a star sprite at a fixed scale of 2 while it rises from y -3.2 to -1. It reaches alpha
 * 0.7, not full opacity, after five 0.02 s waits. Awake starts the Effect coroutine. Every frame,
 * Update destroys the object once gameMain's gameScene on "Main Camera" is no longer 6.
 */
using System;
using UnityEngine;
using System.Collections;

    [Serializable]
    public class winStarPresent : MonoBehaviour
    {

        public virtual void Awake()
        {
            StartCoroutine(Effect());
        }

        public virtual void Update()
        {
            gameMain gameMainScript = (gameMain) GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
            if (gameMainScript.gameScene != 6) Destroy(gameObject);
        }

        /// <summary>
        /// Scale is set only in the first step. Later steps change only y and alpha, which rises by
        /// 0.1 per step after 0.3.
        /// </summary>
        public virtual IEnumerator Effect()
        {

            SetPositionY(-3.2f);
            SetScaleX(2);
            SetScaleY(2);
            SetAlpha(0);
            yield return new WaitForSeconds(0.02f);
            
            SetPositionY(-2.8f);
            SetAlpha(0.3f);
            yield return new WaitForSeconds(0.02f);
            
            SetPositionY(-2.4f);
            SetAlpha(0.4f);
            yield return new WaitForSeconds(0.02f);

            SetPositionY(-1);
            SetAlpha(0.5f);
            yield return new WaitForSeconds(0.02f);  

            // Position has reached its final y of -1 and is not moved again.
            SetAlpha(0.6f);
            yield return new WaitForSeconds(0.02f);
            
            SetAlpha(0.7f);
        }

        private void SetPositionY(float y)
        {
            // Only the y component is replaced; x and z keep their current values.
            Vector3 position = gameObject.transform.localPosition;
            position.y = y;
            gameObject.transform.localPosition = position;
        }

        private void SetScaleX(float x)
        {
            // Works on a copy of the localScale struct, then assigns it back.
            Vector3 scale = gameObject.transform.localScale;
            scale.x = x;
            gameObject.transform.localScale = scale;
        }

        private void SetScaleY(float y)
        {
            Vector3 scale = gameObject.transform.localScale;
            scale.y = y;
            gameObject.transform.localScale = scale;
        }

        private void SetAlpha(float a)
        {
            // Needs a SpriteRenderer on the same object; the color is edited as a copy and written
            // back.
            Color color = gameObject.GetComponent<SpriteRenderer>().color;
            color.a = a;
            gameObject.GetComponent<SpriteRenderer>().color = color;
        }

    }
