/*
 * Logs Flurry-style events, timed-event ends and page views on non-Android platforms; all Android
 * branches are empty. The shorter overloads pass string.Empty as the parameters.
 */
using UnityEngine;

public class FlurryPlugin
{
    public static void LogEvent(string evt, bool timed, string parameters) {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[FlurryPlugin] LogEvent event:" + evt + " params:" + parameters);
        }
    }

    /// <summary>
    /// Convenience overload with no parameters: ("level_start", true) becomes ("level_start", true,
    /// "").
    /// </summary>
    public static void LogEvent(string evt, bool timed) {
        LogEvent(evt, timed, string.Empty);
    }

    public static void EndTimedEvent(string evt, string parameters) {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[FlurryPlugin] EndTimedEvent event:" + evt + " params:" + parameters);
        }
    }

    public static void EndTimedEvent(string evt) {
        EndTimedEvent(evt, string.Empty);
    }

    public static void LogPageView() {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[FlurryPlugin] LogPageView");
        }
    }
}
