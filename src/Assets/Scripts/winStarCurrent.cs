/*
 * Plays a short pop-in animation for a star sprite. It rises from y -3.2 to -1, grows from scale 0
 * past a peak of 12, fades to full opacity, then shrinks to settle at scale 2. Awake starts the
 * Effect coroutine, which writes position, scale and SpriteRenderer alpha in steps 0.02 seconds
 * apart. Every frame, Update checks the gameMain component on the object named "Main Camera" and
 * destroys the star once gameScene is no longer 6. Destroying the object also stops any running
 * coroutine.
 */
using System;
using UnityEngine;
using System.Collections;

    [Serializable]
    public class winStarCurrent : MonoBehaviour
    {

        public virtual void Awake()
        {
            StartCoroutine(Effect());
        }

        public virtual void Update()
        {
            // The lookup runs again on every frame rather than being stored.
            gameMain gameMainScript = (gameMain) GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
            if (gameMainScript.gameScene != 6) Destroy(gameObject);
        }

        /// <summary>
        /// There are ten 0.02 s waits, so the animation takes about 0.2 s. It ends with y -1, alpha
        /// 1 and scale 2 on both axes.
        /// </summary>
        public virtual IEnumerator Effect()
        {

            SetPositionY(-3.2f);
            SetScaleX(0);
            SetScaleY(0);
            SetAlpha(0);
            yield return new WaitForSeconds(0.02f);
                    
            SetPositionY(-2.8f);
            SetScaleX(2);
            SetScaleY(2);
            SetAlpha(0.3f);
            yield return new WaitForSeconds(0.02f);
        
            SetPositionY(-2.4f);
            SetScaleX(4);
            SetScaleY(4);
            SetAlpha(0.4f);
            yield return new WaitForSeconds(0.02f);
    
            SetPositionY(-1);
            SetScaleX(8);
            SetScaleY(8.4f);
            SetAlpha(0.5f);
            yield return new WaitForSeconds(0.02f);
            
            // From here on, position stays at -1; only scale and alpha change.
            SetScaleX(10);
            SetScaleY(10);
            SetAlpha(0.6f);
            yield return new WaitForSeconds(0.02f);
            
            SetScaleX(12);
            SetScaleY(12);
            SetAlpha(0.7f);
            yield return new WaitForSeconds(0.02f);
            
            // After the peak of 12, scale falls through 11, 9, 5 and 3 to 2, giving an
            // overshoot-and-settle pop.
            SetScaleX(11);
            SetScaleY(11);
            SetAlpha(0.8f);
            yield return new WaitForSeconds(0.02f);    
            
            SetScaleX(9);
            SetScaleY(9);
            SetAlpha(0.9f);
            yield return new WaitForSeconds(0.02f);  
            
            SetScaleX(5);
            SetScaleY(5);
            SetAlpha(1f);
            yield return new WaitForSeconds(0.02f);
            
            // Alpha has already reached 1 and stays there.
            SetScaleX(3);
            SetScaleY(3);
            yield return new WaitForSeconds(0.02f);
            
            SetScaleX(2);
            SetScaleY(2);


        }

        private void SetPositionY(float y)
        {
            // localPosition returns a Vector3 struct, so it is changed on a copy and assigned
            // back; other axes stay the same.
            Vector3 position = gameObject.transform.localPosition;
            position.y = y;
            gameObject.transform.localPosition = position;
        }

        private void SetScaleX(float x)
        {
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
            // SpriteRenderer.color is a struct copy, so it must be reassigned. The object needs a
            // SpriteRenderer.
            Color color = gameObject.GetComponent<SpriteRenderer>().color;
            color.a = a;
            gameObject.GetComponent<SpriteRenderer>().color = color;
        }

    }
