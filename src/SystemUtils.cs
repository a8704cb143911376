/*
 * Device queries, which do nothing on Android. Elsewhere GetProperty answers synchronously by
 * sending "dummyValue" to the named callback.
 */
using UnityEngine;

public class SystemUtils
{
    public static void GetDevice(string receiver) {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[SystemUtils] GetDevice");
        }
    }

    public static void GetProperty(string receiver, string propertyName, string callback) {
        if (Application.platform == RuntimePlatform.Android) {
        } else {
            Debug.Log("[SystemUtils] GetProperty " + propertyName);
            // GameObject.Find must return an object for this call to succeed.
            GameObject.Find(receiver).SendMessage(callback, "dummyValue");
        }
    }
}
