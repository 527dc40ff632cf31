/*
 * Shows or hides this Image each frame by changing only its alpha. Alpha is 1 while gameMain has
 * modeSelect 1 and gameScene 4, and 0 otherwise, the same condition charaTalkBox uses.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class charaTalkBoxCloud : MonoBehaviour {

	public GameObject mainCamera;

	public virtual void Start () {
	}

	public virtual void Update () {
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		if (gameMain.modeSelect == 1 && gameMain.gameScene == 4) {
			((Image)GetComponent(typeof(Image))).color = new Color(((Image)GetComponent(typeof(Image))).color.r, ((Image)GetComponent(typeof(Image))).color.g, ((Image)GetComponent(typeof(Image))).color.b, 1);
		} else {
			((Image)GetComponent(typeof(Image))).color = new Color(((Image)GetComponent(typeof(Image))).color.r, ((Image)GetComponent(typeof(Image))).color.g, ((Image)GetComponent(typeof(Image))).color.b, 0);
		}
	}
}
