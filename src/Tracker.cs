/*
 * Forwards tracking events straight to AndroidAdapter with no platform check, unlike FlurryPlugin.
 * The short overloads fill in string.Empty parameters.
 */
using UnityEngine;

public class Tracker
{
    public static void LogEvent(string evt, bool timed, string parameters) 
    {
        AndroidAdapter.TrackerPlugin_logEvent(evt, timed, parameters);
    }

    public static void LogEvent(string evt, bool timed) 
    {
        // ("boss", true) forwards as ("boss", true, "") to the bridge call.
        LogEvent(evt, timed, string.Empty);
    }

    public static void EndTimedEvent(string evt, string parameters) 
    {
        AndroidAdapter.TrackerPlugin_endTimedEvent(evt, parameters);
    }

    public static void EndTimedEvent(string evt) 
    {
        EndTimedEvent(evt, string.Empty);
    }
}
