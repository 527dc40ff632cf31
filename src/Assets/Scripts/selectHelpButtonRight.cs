/*
 * On click, plays its sound and raises nextMenuNum on the helpControler of the object named
 * HelpControler while currentMenuNum is below maxMenuNum.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectHelpButtonRight : MonoBehaviour
{
	public bool whileSkip = false;

	public void Start()
	{
	}

	public void OnClickButton()
	{
		AudioSource audio = GetComponent<AudioSource>();
		audio.Play();
		helpControler helperControl = (helpControler)GameObject.Find("HelpControler").GetComponent(typeof(helpControler));
		// The test reads currentMenuNum but changes nextMenuNum; at or past the last page,
		// nextMenuNum is pinned to maxMenuNum.
		if (helperControl.currentMenuNum < helperControl.maxMenuNum)
		{
			helperControl.nextMenuNum++;
		}
		else if (helperControl.currentMenuNum >= helperControl.maxMenuNum)
		{
			helperControl.nextMenuNum = helperControl.maxMenuNum;
		}
	}

	public void Main()
	{
	}
}
