/*
 * On click, plays its sound and, while currentMenuNum on the helpControler of the object named
 * HelpControler is above 1, lowers nextMenuNum by one; otherwise it pins nextMenuNum to 1.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class selectHelpButtonLeft : MonoBehaviour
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
		if (helperControl.currentMenuNum > 1)
		{
			helperControl.nextMenuNum--;
		}
		else if (helperControl.currentMenuNum <= 1)
		{
			helperControl.nextMenuNum = 1;
		}
	}

	public void Main()
	{
	}
}
