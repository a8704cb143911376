// Plays the game's part: picks the platform from the first argument, makes a receiver object and
// calls each facade once. Run with "Android" to see the Java calls.
using UnityEngine;

if (args.Length > 0 && args[0] == "Android") {
    Application.platform = RuntimePlatform.Android;
}
Debug.Log("Platform: " + Application.platform);

GameObject receiver = new GameObject();
receiver.name = "Receiver";
receiver.AddComponent("Receiver");
GameCenter.listener = receiver;

GameCenter.AuthenticateLocalPlayer();
GameCenter.ReportScore(1500, "score");
GameCenter.ShowLeaderboards();
GameCenter.ReportAchievement("coins_500", 100);
GameCenter.ShowAchievements();
GameCenter.ResetAchievements();
AdMobPlugin.Show("Receiver");
AlertPlugin.Show("Receiver", "Rate us", "Do you like the game?", "Yes", "Later", "OnAlert");
AnalyticsPlugin.TrackEvent("level", "start", "1");
FlurryPlugin.LogEvent("level_play", true, "level=1");
FlurryPlugin.EndTimedEvent("level_play");
FlurryPlugin.LogPageView();
Tracker.LogEvent("level_play", true);
Tracker.EndTimedEvent("level_play");
NetLink.OpenURL("https://example.com");
NetLink.OpenURLInWebView("https://example.com/news");
NetLink.LoadNotification();
NotificationPlugin.ScheduleNotification("Come back and play!", 3600);
NotificationPlugin.CancelNotifications();
StorePlugin.Purchase("coins_pack", "Receiver");
SystemUtils.GetDevice("Receiver");
SystemUtils.GetProperty("Receiver", "language", "OnProperty");
TestFlightPlugin.PassCheckpoint("example done");

/// <summary>The game's receiver: prints each message it gets.</summary>
public class Receiver : MonoBehaviour
{
    void OnAdMobDismiss() {
        Debug.Log("[Receiver] OnAdMobDismiss");
    }

    void OnProperty(string value) {
        Debug.Log("[Receiver] OnProperty " + value);
    }

    void OnLocalPlayerAuthenticated(string alias) {
        Debug.Log("[Receiver] OnLocalPlayerAuthenticated " + alias);
    }
}
