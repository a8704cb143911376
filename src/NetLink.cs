/*
 * Opens URLs with Application.OpenURL; both branches are identical, so the web-view variant also
 * opens externally. LoadNotification only logs outside Android.
 */
using UnityEngine;

public class NetLink
{	
	public static void OpenURL(string url) 
	{
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL(url);
		} else {
			Application.OpenURL(url);
		}
	}

	public static void OpenURLInWebView(string url)
	{
		// The platform check does not change the outcome; each branch makes the same call.
		if (Application.platform == RuntimePlatform.Android) {
			Application.OpenURL(url);
		} else {
			Application.OpenURL(url);
		}
	}

	public static void LoadNotification() {
		if (Application.platform == RuntimePlatform.Android) {
		} else {
			Debug.Log("[NetLink] LoadNotification");
		}
	}
}
