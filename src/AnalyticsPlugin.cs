/*
 * Sends nothing on Android, because that branch is empty; on other platforms it only logs the
 * event, action and label.
 */
using UnityEngine;

public class AnalyticsPlugin
{
    public static void TrackEvent(string evt, string action, string label) {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[AnalyticsPlugin] TrackEvent:" + evt + " action:" + action + " label:" + label);
        }
    }
}
