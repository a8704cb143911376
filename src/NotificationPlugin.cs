/*
 * Notification scheduling and cancelling, which only log their arguments on non-Android platforms.
 */
using UnityEngine;

public class NotificationPlugin
{
    /// <summary>
    /// The delay is only logged here, so its unit is not fixed by this code, and its Android branch
    /// is empty too.
    /// </summary>
    public static void ScheduleNotification(string message, int delay) {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[NotificationPlugin] ScheduleNotification " +
                "message:" + message + 
                " delay:" + delay);
        }
    }

    /// <summary>
    /// Android is a no-op here too.
    /// </summary>
    public static void CancelNotifications() {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[NotificationPlugin] cancelNotifications");
        }
    }
}
