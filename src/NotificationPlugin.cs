using UnityEngine;

public class NotificationPlugin
{
    /// <summary>
    /// On Android nothing is scheduled. Other platforms only log the message and delay.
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
    /// Android is a no-op here too. The log text is spelled as it is in the code.
    /// </summary>
    public static void CancelNotifications() {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[NotificationPlugin] cancelTotifications");
        }
    }
}
