/*
 * Shows an ad through the Android bridge, unless the static lock is set. On other platforms it
 * only logs and sends OnAdMobDismiss back straight away.
 */
using UnityEngine;

public class AdMobPlugin
{
    public static bool locked = false;

    public static void Show(string receiver) {
        // While locked is true, every call returns at once: nothing is shown and no dismiss
        // message is sent.
        if (locked == true) {
            return;
        }
        if (Application.platform == RuntimePlatform.Android) {
            AndroidAdapter.AdMobPlugin_show(receiver);
        } else {
            Debug.Log("[AdMobPlugin] Show");
            // The receiver is looked up twice by name; if no object has that name, nothing is
            // sent.
            if (GameObject.Find(receiver) != null) {
                GameObject.Find(receiver).SendMessage("OnAdMobDismiss");
            }
        }
    }
}
