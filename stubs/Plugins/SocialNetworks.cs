// Stand-in for the share plug-in: the phone's share sheet is written to the log.
using UnityEngine;

public class SocialNetworks
{
	public static void ShareURL(string title, string url)
	{
		Debug.Log("Share sheet: " + title + " " + url);
	}
}
