/*
 * Draws a drag-indicator sprite for the first touch, using the touch data that controlManager on
 * mainCamera provides each frame, but only while gameMain's gameScene is 2 or 7. Update reads
 * touchP1 and the scene. A held touch first starts Wait, which sets touchOnFlag 0.05 s later, and
 * only then do frames stretch and rotate the sprite along the drag. Releasing the touch, or any
 * other scene, collapses the sprite and resets the cached vectors.
 */
using System;
using UnityEngine;

[Serializable]
public class arrow1 : MonoBehaviour
{
    public int touchP1;

    public Vector3 position1;

    public Vector3 touchBegan1;

    public Vector3 touchEnded1;

    public float movePower;

    public Vector3 moveDirection;

    public int gameScene;

    public bool touchOnFlag;

    public GameObject mainCamera;

    public void Start()
    {
        // The sprite starts invisible with a zero y scale, and its z is fixed at -1.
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
        touchP1 = controlScript.touchP1;
        gameScene = gameScript.gameScene;
        if (gameScene == 2 || gameScene == 7)
        {
            if (touchP1 > 0)
            {
                if (!touchOnFlag)
                {
                    // Each frame before touchOnFlag turns true starts another Wait, so a new touch
                    // is ignored for about 0.05 s.
                    StartCoroutine(Wait());
                }
                 else 
                {
                    position1 = (Vector3)controlScript.position1;
                    touchBegan1 = (Vector3)controlScript.touchBegan1;
                    touchEnded1 = (Vector3)controlScript.touchEnded1;
                    // The drag length is scaled by 0.7 and sets the y stretch. For example,
                    // dragging from (0,0) to (3,4) gives a length of 5, so movePower is 3.5 and
                    // scale.y is 0.5 + 1.75 = 2.25.
                    movePower = (position1 - touchBegan1).magnitude * 0.7f;
                    Vector3 scale = transform.localScale;
                    scale.y = 0.5f + movePower / 2;
                    transform.localScale = scale;
                    moveDirection = (position1 - touchBegan1).normalized;
                    // Turning local up onto the drag direction makes the stretched y axis point
                    // along the drag.
                    transform.localRotation = Quaternion.FromToRotation(Vector3.up, moveDirection);
                }
            }
             else 
            {
                // Clearing the flag here makes the next touch wait through the delay again.
                touchOnFlag = false;
                Vector3 scale = transform.localScale;
                scale.y = 0;
                transform.localScale = scale;
                position1 = new Vector3(0, 0, 1);
                touchBegan1 = new Vector3(0, 0, 1);
                touchEnded1 = new Vector3(0, 0, 1);
                movePower = 0;
            }
        }
         else 
        {
            touchOnFlag = false;
            Vector3 scale = transform.localScale;
            scale.y = 0;
            transform.localScale = scale;
            position1 = new Vector3(0, 0, 1);
            touchBegan1 = new Vector3(0, 0, 1);
            touchEnded1 = new Vector3(0, 0, 1);
            movePower = 0;
        }
    }

    public System.Collections.IEnumerator Wait()
    {
        yield return new WaitForSeconds(0.05f);
        touchOnFlag = true;
    }

    /// <summary>
    /// Clears the cached touch state and zeroes moveDirection, but leaves the scale and touchOnFlag
    /// untouched. Update overwrites touchP1 from controlManager on the next frame.
    /// </summary>
    public void CharaUpdate()
    {
        touchP1 = 0;
        position1 = new Vector3(0, 0, 1);
        touchBegan1 = new Vector3(0, 0, 1);
        touchEnded1 = new Vector3(0, 0, 1);
        movePower = 0;
        moveDirection = new Vector3(0, 0, 0);
    }
}
