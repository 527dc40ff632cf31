/*
 * Each frame this object takes the local position and scale of the object named "P1", and it
 * destroys its own game object as soon as gameMain on "Main Camera" reports a gameScene other than
 * 6 or 13.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
[Serializable]
public class loseSweat1 : MonoBehaviour
{
    public virtual void Start(){}
    public virtual void Update()
    {
        transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y, transform.localPosition.y / 10 - 1);
        GameObject obj = GameObject.Find("P1");
        transform.localScale = obj.transform.localScale;
        transform.localPosition = obj.transform.localPosition;
        gameMain main = (gameMain)GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
        if (main.gameScene != 6 && main.gameScene != 13)
        {
            Destroy();
        }
    }
    public virtual void Destroy()
    {
        Destroy(gameObject);
    }
    public virtual void Main(){}
}
