/*
 * Forwards a two-button alert, with its receiver and callback name, to the Android bridge on
 * Android. Elsewhere it only logs the title and calls back nothing.
 */
using UnityEngine;

public class AlertPlugin
{
    public static void Show(string receiver, string title, string msg, string btn0Label, string btn1Label, string callback) {
        if (Application.platform == RuntimePlatform.Android) {
            AndroidAdapter.AlertPlugin_show(
                receiver, 
                title,
                msg, 
                btn0Label,
                btn1Label,
                callback
            );
        } else {
            Debug.Log("[Alert] Show Alert: " + title);
        }
    }
}
