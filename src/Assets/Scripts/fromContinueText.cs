/*
 * Each frame, shows text1 when gameMain.gameScene is 14 and text2 when it is 16; in any other
 * scene the Text keeps its current value.
 */
using UnityEngine;

[System.Serializable]
public class fromContinueText : MonoBehaviour
{
	public string text1;
	public string text2;
	
	public GameObject mainCamera;
	
	// Use this for initialization
	virtual public void Start () {
	}
	
	// Update is called once per frame
	virtual public void Update () {
		gameMain _gameMain = (gameMain)mainCamera.GetComponent(typeof(gameMain));
		UnityEngine.UI.Text thisText = GetComponent("Text") as UnityEngine.UI.Text;
		// Reassigned every frame, so values set in the Inspector are always replaced.
		text1 = "再挑戦";
		text2 = "続きから";
		if(_gameMain.gameScene ==14) thisText.text = text1;
		else if (_gameMain.gameScene == 16) thisText.text = text2;
	}
	
	virtual public void Main () {
	}
}
