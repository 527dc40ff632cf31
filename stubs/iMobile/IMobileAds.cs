// Stand-in for the i-mobile ad network's SDK: it shows nothing and prints one line per ad request.
using UnityEngine;

public static class IMobileAds
{
	public static void Show(string spot)
	{
		Engine.Log("ad: show " + spot);
	}

	public static void Hide(string spot)
	{
		Engine.Log("ad: hide " + spot);
	}
}
