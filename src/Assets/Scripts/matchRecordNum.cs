/*
 * Shows mode1WinRecord plus one in gameScene 16 at the scale captured in Start, and in any other
 * scene collapses to zero scale with empty text, checking gameMain on mainCamera every frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityEngine.UI;
[Serializable]
public class matchRecordNum : MonoBehaviour
{
    public float width;
    public float height;
    public GameObject mainCamera;
    public virtual void Start()
    {
        width = transform.localScale.x;
        height = transform.localScale.y;
    }
    public virtual void Update()
    {
        gameMain main = (gameMain)mainCamera.GetComponent(typeof(gameMain));
        Text text = GetComponent("Text") as Text;
        if (main.gameScene == 16)
        {
            transform.localScale = new Vector3(width, transform.localScale.y, transform.localScale.z);
            transform.localScale = new Vector3(transform.localScale.x, height, transform.localScale.z);
            // Concatenating with an empty string turns the number into text, so mode1WinRecord 2
            // shows "3".
            text.text = RuntimeServices.op_Addition(string.Empty, main.mode1WinRecord + 1);
        }
        else
        {
            transform.localScale = new Vector3(0, transform.localScale.y, transform.localScale.z);
            transform.localScale = new Vector3(transform.localScale.x, 0, transform.localScale.z);
            text.text = string.Empty;
        }
    }
    public virtual void Main(){}
}
