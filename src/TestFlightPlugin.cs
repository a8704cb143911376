/*
 * Records a checkpoint message by logging it on non-Android platforms; the Android branch is
 * empty.
 */
using UnityEngine;

public class TestFlightPlugin
{
    public static void PassCheckpoint(string message) {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[TestFlightPlugin] PassCheckpoint message:" + message);
        }
    }
}
