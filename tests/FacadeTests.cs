/*
 * Each facade is tested by setting Application.platform, capturing standard output while a call
 * runs, and comparing the text. Some tests also attach a Recorder to a named GameObject and check
 * the messages it kept. Every test goes through Run, and those that need a receiver also go
 * through Receiver. Java holds the prefix that AndroidJavaObject.Call prints, so every Android
 * expectation is built from it. The platform, the GameObject scene list and the facade fields are
 * static, so tests run one at a time and reset what they change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The facades share static state (the platform, GameCenter.updater, AdMobPlugin.locked, AndroidAdapter.jo).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>A receiver component that keeps each message it gets.</summary>
public class Recorder : MonoBehaviour
{
    /// <summary>
    /// Messages are kept in arrival order, so tests compare them with Assert.Equal against an
    /// ordered array.
    /// </summary>
    public List<string> got = new List<string>();

    /// <summary>
    /// SendMessage finds these private methods by name through reflection, including non-public
    /// ones. It passes the value only to methods that take a parameter.
    /// </summary>
    void OnAdMobDismiss() { got.Add("OnAdMobDismiss"); }
    void OnProperty(string value) { got.Add("OnProperty " + value); }
    void OnLocalPlayerAuthenticated(string alias) { got.Add("OnLocalPlayerAuthenticated " + alias); }
}

public class FacadeTests
{
    /// <summary>
    /// AndroidJavaObject.Call formats each argument this way: strings are quoted, other values use
    /// ToString (so a bool shows as True or False), and all are joined with ", ".
    /// </summary>
    const string Java = "[Java] com.zaldelix.bbdreamland.Caller.";

    /// <summary>
    /// The platform is set before the action runs. The finally block puts the console back even
    /// when the action throws, and the exception still reaches the caller. Only Console.Out is
    /// captured, so SendMessage's no-receiver line on Console.Error never shows up here.
    /// </summary>
    static string Run(RuntimePlatform platform, Action action) {
        Application.platform = platform;
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        try {
            action();
        } finally {
            Console.SetOut(console);
        }
        return output.ToString();
    }

    /// <summary>
    /// Each GameObject stays in the static scene list for the whole run. Each test therefore uses
    /// its own name, so that GameObject.Find returns this object and not an earlier one.
    /// </summary>
    static Recorder Receiver(string name) {
        GameObject receiver = new GameObject();
        receiver.name = name;
        return (Recorder)receiver.AddComponent("Recorder");
    }

    [Fact]
    public void Ads() {
        Recorder receiver = Receiver("AdsReceiver");
        Run(RuntimePlatform.OSXEditor, () => AdMobPlugin.Show("AdsReceiver"));
        Assert.Equal(new[] { "OnAdMobDismiss" }, receiver.got);

        // The test expects no output on either platform while locked. The finally block clears the
        // static flag so that later calls and tests are not silenced.
        AdMobPlugin.locked = true;
        try {
            Assert.Empty(Run(RuntimePlatform.OSXEditor, () => AdMobPlugin.Show("AdsReceiver")));
            Assert.Empty(Run(RuntimePlatform.Android, () => AdMobPlugin.Show("AdsReceiver")));
        } finally {
            AdMobPlugin.locked = false;
        }
        // Still one message, so neither locked call reached the receiver.
        Assert.Single(receiver.got);

        Assert.Contains(Java + "AdMobPlugin_show()", Run(RuntimePlatform.Android, () => AdMobPlugin.Show("AdsReceiver")));
    }

    [Fact]
    public void Alert() {
        Assert.Contains(Java + "AlertPlugin_show(\"R\", \"Title\", \"Message\", \"Yes\", \"No\", \"OnAlert\")",
            Run(RuntimePlatform.Android, () => AlertPlugin.Show("R", "Title", "Message", "Yes", "No", "OnAlert")));
        // Expected strings end in "\n", which matches WriteLine only where Environment.NewLine is
        // "\n".
        Assert.Equal("[Alert] Show Alert: Title\n",
            Run(RuntimePlatform.OSXEditor, () => AlertPlugin.Show("R", "Title", "Message", "Yes", "No", "OnAlert")));
    }

    [Fact]
    public void Analytics() {
        Assert.Equal("[AnalyticsPlugin] TrackEvent:level action:start label:1\n",
            Run(RuntimePlatform.OSXEditor, () => AnalyticsPlugin.TrackEvent("level", "start", "1")));
        Assert.Empty(Run(RuntimePlatform.Android, () => AnalyticsPlugin.TrackEvent("level", "start", "1")));
    }

    [Fact]
    public void Flurry() {
        Action calls = () => {
            FlurryPlugin.LogEvent("play", true, "level=1");
            FlurryPlugin.EndTimedEvent("play");
            FlurryPlugin.LogPageView();
        };
        // EndTimedEvent is expected to print an empty params value.
        Assert.Equal("[FlurryPlugin] LogEvent event:play params:level=1\n" +
            "[FlurryPlugin] EndTimedEvent event:play params:\n" +
            "[FlurryPlugin] LogPageView\n", Run(RuntimePlatform.OSXEditor, calls));
        Assert.Empty(Run(RuntimePlatform.Android, calls));
    }

    [Fact]
    public void Notifications() {
        Action calls = () => {
            NotificationPlugin.ScheduleNotification("Come back", 60);
            NotificationPlugin.CancelNotifications();
        };
        Assert.Equal("[NotificationPlugin] ScheduleNotification message:Come back delay:60\n" +
            "[NotificationPlugin] cancelNotifications\n", Run(RuntimePlatform.OSXEditor, calls));
        Assert.Empty(Run(RuntimePlatform.Android, calls));
    }

    [Fact]
    public void TestFlight() {
        Assert.Equal("[TestFlightPlugin] PassCheckpoint message:level 1\n",
            Run(RuntimePlatform.OSXEditor, () => TestFlightPlugin.PassCheckpoint("level 1")));
        Assert.Empty(Run(RuntimePlatform.Android, () => TestFlightPlugin.PassCheckpoint("level 1")));
    }

    [Fact]
    public void TrackerCallsJavaOnEveryPlatform() {
        // Java lines are expected even on OSXEditor. The bool prints as True or False, and params
        // that are left out print as "".
        string output = Run(RuntimePlatform.OSXEditor, () => {
            Tracker.LogEvent("play", true);
            Tracker.EndTimedEvent("play");
            Tracker.LogEvent("buy", false, "item=1");
        });
        Assert.Equal(Java + "TrackerPlugin_logEvent(\"play\", True, \"\")\n" +
            Java + "TrackerPlugin_endTimedEvent(\"play\", \"\")\n" +
            Java + "TrackerPlugin_logEvent(\"buy\", False, \"item=1\")\n", output);
    }

    [Fact]
    public void SignIn() {
        // The static sign-in state is reset so the outcome does not depend on tests that ran
        // before.
        GameCenter.updater = null;
        GameCenter.authenticated = false;
        GameCenter.playerAlias = null;
        Recorder listener = Receiver("SignInListener");
        GameCenter.listener = GameObject.Find("SignInListener");

        string output = Run(RuntimePlatform.OSXEditor, () => {
            GameCenter.AuthenticateLocalPlayer();
            GameCenter.AuthenticateLocalPlayer();
        });
        Assert.Equal("GameCenter", GameCenter.updater.name);
        // Split returns one more piece than there are matches, so 2 means SetReceiver is printed
        // exactly once across the two sign-in calls.
        Assert.Equal(2, output.Split("SetReceiver").Length);
        Assert.True(GameCenter.authenticated);
        Assert.Equal("user", GameCenter.playerAlias);
        Assert.Equal(new[] { "OnLocalPlayerAuthenticated user" }, listener.got);

        GameCenter.authenticated = false;
        // An empty alias sent straight to the updater is expected to leave the state and the
        // listener unchanged.
        GameCenter.updater.SendMessage("OnLocalPlayerAuthenticated", string.Empty);
        Assert.False(GameCenter.authenticated);
        Assert.Equal("user", GameCenter.playerAlias);
        Assert.Single(listener.got);
        // The listener is cleared so later GameCenter calls do not reach this recorder.
        GameCenter.listener = null;
    }

    [Fact]
    public void Leaderboards() {
        string output = Run(RuntimePlatform.Android, () => {
            GameCenter.ReportScore(1500, "score");
            GameCenter.ReportScore(7, "Score");
        });
        Assert.Contains(Java + "OpenFeintPlugin_reportScore(\"1073177\", \"1500\")", output);
        // "Score" differs from "score" only in case, yet it is expected to report an empty id.
        Assert.Contains(Java + "OpenFeintPlugin_reportScore(\"\", \"7\")", output);
    }

    [Fact]
    public void Achievements() {
        Assert.Contains(Java + "OpenFeintPlugin_reportAchievement(\"1510842\")",
            Run(RuntimePlatform.Android, () => GameCenter.ReportAchievement("coins_500", 100)));
        // Only 100 yields a report in these tests; 99 yields none.
        Assert.DoesNotContain("reportAchievement",
            Run(RuntimePlatform.Android, () => GameCenter.ReportAchievement("coins_500", 99)));
    }

    [Fact]
    public void Links() {
        string output = Run(RuntimePlatform.Android, () => {
            NetLink.OpenURL("https://example.com/a");
            NetLink.OpenURLInWebView("https://example.com/b");
        });
        Assert.Equal("[Application] OpenURL https://example.com/a\n[Application] OpenURL https://example.com/b\n", output);
    }

    [Fact]
    public void Store() {
        Assert.Contains(Java + "BillingPlugin_purchase(\"coins_pack\", \"Shop\")",
            Run(RuntimePlatform.Android, () => StorePlugin.Purchase("coins_pack", "Shop")));
        Assert.Equal("[StorePlugin] Purchase: coins_pack\n",
            Run(RuntimePlatform.OSXEditor, () => StorePlugin.Purchase("coins_pack", "Shop")));
    }

    [Fact]
    public void SystemProperty() {
        Recorder receiver = Receiver("SystemReceiver");
        Run(RuntimePlatform.OSXEditor, () => SystemUtils.GetProperty("SystemReceiver", "language", "OnProperty"));
        Assert.Equal(new[] { "OnProperty dummyValue" }, receiver.got);
        // An unknown receiver name is expected to throw NullReferenceException; Run still restores
        // Console.Out.
        Assert.Throws<NullReferenceException>(() =>
            Run(RuntimePlatform.OSXEditor, () => SystemUtils.GetProperty("Nobody", "language", "OnProperty")));
    }
}
