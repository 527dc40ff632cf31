/*
 * Waits 0.4 s, then sets mode1WinCurrent to 0 and picks a random charaOrderNum from 1 to 5, since
 * the int Range excludes 6. It then saves and starts gameMain's BeforeMatch coroutine.
 */
using System.Collections;
using UnityEngine;

public partial class fromBeginningButton : MonoBehaviour
{
	public virtual IEnumerator ChangeScene()
	{
		gameMain gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		yield return new WaitForSeconds(0.4f);
		gameMain.mode1WinCurrent = 0;
		gameMain.charaOrderNum = Random.Range(1, 6);
		gameMain.SaveDataMatch();
		StartCoroutine(gameMain.BeforeMatch());
	}
}
