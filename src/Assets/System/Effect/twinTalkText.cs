/*
 * Fills the attached UI Text with a scene line chosen by talkID from the character data on the
 * Main Camera.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class twinTalkText : MonoBehaviour
{
    public int talkID;
    public string charaTalk;
    public virtual void Start()
	{
    }

	// Update is called once per frame
    public virtual void Update()
	{
	}

	/// <summary>
	/// Reloads the scene talk data, then indexes sceneTalk by talkID, so talkID must be set first
	/// and be in range.
	/// </summary>
	public virtual void Talk()
	{
		charaData _charaData = (charaData) GameObject.Find("Main Camera").GetComponent(typeof(charaData));
		_charaData.ReadSceneTalk();
		
		gameMain camera_main = (gameMain) GameObject.Find("Main Camera").GetComponent(typeof(gameMain));
        charaTalk = _charaData.sceneTalk[talkID];
        Text txt = this.GetComponent("Text") as Text;

        txt.text = charaTalk;
	}
}
