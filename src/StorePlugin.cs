/*
 * Starts an in-app purchase through the Android billing bridge, passing the product identifier and
 * receiver name; elsewhere it only logs.
 */
using UnityEngine;

public class StorePlugin
{
    public static void Purchase(string identifier, string receiver) {
        if (Application.platform == RuntimePlatform.Android) {
            AndroidAdapter.BillingPlugin_purchase(identifier, receiver);
        } else {
            Debug.Log("[StorePlugin] Purchase: " + identifier);
        }
    }
}
