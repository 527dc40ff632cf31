/*
 * Talk has charaData on "Main Camera" reload sceneTalk, then shows entry talkID in this object's
 * Text.
 */
using UnityEngine;
using UnityEngine.UI;

public class hiyokoTalkText : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}	
	
	// Update is called once per frame
	void Update ()
	{
	}

	public void Talk ()
	{
		charaData charaData = (charaData)GameObject.Find ("Main Camera").GetComponent (typeof(charaData));
		charaData.ReadSceneTalk ();
		gameMain gameMain = (gameMain)GameObject.Find ("Main Camera").GetComponent (typeof(gameMain));	
		// talkID must be a valid key or index for sceneTalk.
		charaTalk = charaData.sceneTalk [talkID];
		Text text = GetComponent ("Text") as Text;
		text.text = charaTalk;
	}

	public int talkID;
	public string charaTalk;
}
