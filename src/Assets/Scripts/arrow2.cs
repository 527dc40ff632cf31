/*
 * Mirrors the first-touch indicator for the second touch, using touchP2, position2 and the related
 * fields of controlManager. It stays active only while gameScene is exactly 2, not 2 or 7. Each
 * held touch waits for Wait to set touchOnFlag after 0.05 s. Later frames then stretch the sprite
 * by drag length and turn it toward the drag. On release, or in any other scene, the y scale drops
 * to 0 and the vectors return to (0,0,1).
 */
using System;
using UnityEngine;

[Serializable]
public class arrow2 : MonoBehaviour
{
    public int touchP2;

    public Vector3 position2;

    public Vector3 touchBegan2;

    public Vector3 touchEnded2;

    public float movePower;

    public Vector3 moveDirection;

    public int gameScene;

    public bool touchOnFlag;

    public GameObject mainCamera;

    public void Start()
    {
        // The sprite is hidden at the start by giving it zero height.
        Vector3 scale = transform.localScale;
        scale.y = 0;
        transform.localScale = scale;
        Vector3 pos = transform.position;
        pos.z = -1;
        transform.position = pos;
    }

    public void Update()
    {
        controlManager controlScript = (controlManager)(mainCamera.GetComponent(typeof(controlManager)));
        gameMain gameScript = (gameMain)(mainCamera.GetComponent(typeof(gameMain)));
        touchP2 = controlScript.touchP2;
        gameScene = gameScript.gameScene;
        if (gameScene == 2)
        {
            if (touchP2 > 0)
            {
                if (!touchOnFlag)
                {
                    // A new coroutine starts on every frame that the flag is still false, and each
                    // one sets the same flag.
                    StartCoroutine(Wait());
                }
                 else 
                {
                    position2 = (Vector3)controlScript.position2;
                    touchBegan2 = (Vector3)controlScript.touchBegan2;
                    touchEnded2 = (Vector3)controlScript.touchEnded2;
                    // Length times 0.7 gives movePower, and the height is 0.5 plus half of that. A
                    // drag of length 2 gives 1.4 and a height of 1.2.
                    movePower = (position2 - touchBegan2).magnitude * 0.7f;
                    Vector3 scale = transform.localScale;
                    scale.y = 0.5f + movePower / 2;
                    transform.localScale = scale;
                    moveDirection = (position2 - touchBegan2).normalized;
                    // FromToRotation from Vector3.up aligns the sprite's long axis with the drag.
                    transform.localRotation = Quaternion.FromToRotation(Vector3.up, moveDirection);
                }
            }
             else 
            {
                touchOnFlag = false;
                Vector3 scale = transform.localScale;
                scale.y = 0;
                transform.localScale = scale;
                position2 = new Vector3(0, 0, 1);
                touchBegan2 = new Vector3(0, 0, 1);
                touchEnded2 = new Vector3(0, 0, 1);
                movePower = 0;
            }
        }
         else 
        {
            // Every scene other than 2 keeps this indicator collapsed and its state cleared.
            touchOnFlag = false;
            Vector3 scale = transform.localScale;
            scale.y = 0;
            transform.localScale = scale;
            position2 = new Vector3(0, 0, 1);
            touchBegan2 = new Vector3(0, 0, 1);
            touchEnded2 = new Vector3(0, 0, 1);
            movePower = 0;
        }
    }

    public System.Collections.IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.05f);
        touchOnFlag = true;
    }

    /// <summary>
    /// Resets the cached vectors and movePower, and also zeroes moveDirection and touchP2, which
    /// the release branch in Update does not.
    /// </summary>
    public void CharaUpdate()
    {
        touchP2 = 0;
        position2 = new Vector3(0, 0, 1);
        touchBegan2 = new Vector3(0, 0, 1);
        touchEnded2 = new Vector3(0, 0, 1);
        movePower = 0;
        moveDirection = new Vector3(0, 0, 0);
    }
}
