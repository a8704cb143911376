/*
 * Wraps a single shared AndroidJavaObject and gives each plugin a static method that calls a Java
 * method of the same name on it. Every call runs Init first, so the Java object is created lazily
 * on first use and then reused. Score and achievement calls turn game-side names into numeric
 * string IDs through the two lookup methods before crossing the bridge. All arguments are passed
 * as strings, bools or nothing.
 */
using UnityEngine;

public class AndroidAdapter
{
    /// <summary>
    /// Shared Java bridge instance; it stays null until Init succeeds, and every call method checks
    /// it before use.
    /// </summary>
    public static AndroidJavaObject jo;

    public static void Init() {
        // Makes Init idempotent, so the bridge object is built only once however many calls
        // precede it.
        if (jo != null) {
            return;
        }
        jo = new AndroidJavaObject( "com.zaldelix.bbdreamland.Caller" );
    }

    /* AdMob */
    public static void AdMobPlugin_show(string receiver) {
        // Init runs first so the bridge exists before the null check. Only the Java method name is
        // passed; receiver is not used here.
        Init();
        if (jo != null) {
            jo.Call("AdMobPlugin_show");
        }
    }

    public static void TrackerPlugin_logEvent(string eventId, bool timed, string parameters) {
        Init();
        if (jo != null) {
            jo.Call("TrackerPlugin_logEvent", eventId, timed, parameters);
        }
    }
    public static void TrackerPlugin_endTimedEvent(string eventId, string parameters) {
        Init();
        if (jo != null) {
            jo.Call("TrackerPlugin_endTimedEvent", eventId, parameters);
        }
    }

    /* OpenFeint */
    public static void OpenFeintPlugin_authenticatePlayer() {
        Init();
        if (jo != null) {
            jo.Call("OpenFeintPlugin_authenticatePlayer");
        }
    }
    public static void OpenFeintPlugin_openLeaderboards() {
        Init();
        if (jo != null) {
            jo.Call("OpenFeintPlugin_openLeaderboards");
        }
    }
    public static void OpenFeintPlugin_reportScore(string id, int value) {
        Init();
        if (jo != null) {
            // The score is sent as text, and the category goes through GetLeaderboardID. For
            // example, ("coins", 250) calls the Java method with "1073187" and "250".
            jo.Call("OpenFeintPlugin_reportScore", GetLeaderboardID(id), value.ToString());
        }
    }
    public static void OpenFeintPlugin_openAchievements() {
        Init();
        if (jo != null) {
            jo.Call("OpenFeintPlugin_openAchievements");
        }
    }

    public static void OpenFeintPlugin_reportAchievement(string id) {
        Init();
        if (jo != null) {
            // An unknown achievement name reaches Java as an empty ID, because GetAchievementID
            // falls back to string.Empty.
            jo.Call("OpenFeintPlugin_reportAchievement", GetAchievementID(id));
        }
    }

    /* Alert */
    public static void AlertPlugin_show(string receiver, string title, string msg, string btn0Label, string btn1Label, string callback) {
        Init();
        if (jo != null) {
            jo.Call("AlertPlugin_show", receiver, title, msg, btn0Label, btn1Label, callback);
        }
    }

    /* Billing */
    public static void BillingPlugin_purchase(string identifier, string receiver) {
        Init();
        if (jo != null) {
            jo.Call("BillingPlugin_purchase", identifier, receiver);
        }
    }

    /// <summary>
    /// Maps one of four leaderboard names to its fixed ID string. Any other name, or null, returns
    /// string.Empty.
    /// </summary>
    public static string GetLeaderboardID(string name) {
        string id = string.Empty;
        // The checks are independent ifs, not else-ifs, but the names are distinct, so at most one
        // assignment happens.
        if (name == "score") {
            id = "1073177";
        }
        if (name == "coins") {
            id = "1073187";
        }
        if (name == "combos") {
            id = "1073207";
        }
        if (name == "specials") {
            id = "1073197";
        }
        return id;
    }

    /// <summary>
    /// Maps each achievement name to its fixed ID string by exact, case-sensitive comparison;
    /// unmatched names return string.Empty.
    /// </summary>
    public static string GetAchievementID(string name) {
        string id = string.Empty;
        if (name == "finish_megadream") {
            id = "1510742";
        }
        if (name == "japan_air_15") {
            id = "1510752";
        }
        if (name == "900_15") {
            id = "1510762";
        }
        if (name == "combo_one_trick") {
            id = "1510772";
        }
        if (name == "combo_tricks") {
            id = "1510782";
        }
        if (name == "combo_6") {
            id = "1510792";
        }
        if (name == "combo_10") {
            id = "1510802";
        }
        if (name == "grind_200") {
            id = "1510812";
        }
        if (name == "tutorial_done") {
            id = "1510822";
        }
        if (name == "try_10_times") {
            id = "1510832";
        }
        if (name == "coins_500") {
            id = "1510842";
        }
        if (name == "coins_1000") {
            id = "1510852";
        }
        if (name == "coins_5000") {
            id = "1510862";
        }
        if (name == "coins_60") {
            id = "1510872";
        }
        if (name == "touch_clouds") {
            id = "1510882";
        }
        if (name == "moon_height") {
            id = "1510892";
        }
        if (name == "space_height") {
            id = "1510902";
        }
        if (name == "awesome_5") {
            id = "1510912";
        }
        if (name == "awesome_15") {
            id = "1510922";
        }
        if (name == "awesome_30") {
            id = "1510932";
        }
        if (name == "visit_achievements") {
            id = "1662252";
        }
        if (name == "visit_shop") {
            id = "1662262";
        }
        if (name == "awesome_40") {
            id = "1662272";
        }
        if (name == "unlock_10") {
            id = "1662282";
        }
        if (name == "unlock_20") {
            id = "1662292";
        }
        if (name == "unlock_30") {
            id = "1662302";
        }
        if (name == "bobs_30") {
            id = "1662312";
        }
        if (name == "bobs_60") {
            id = "1662322";
        }
        if (name == "bobs_90") {
            id = "1662332";
        }
        if (name == "bobs_120") {
            id = "1662342";
        }
        if (name == "no_fail_6") {
            id = "1662362";
        }
        if (name == "no_fail_8") {
            id = "1662372";
        }
        if (name == "no_fail_10") {
            id = "1662382";
        }
        return id;
    }
}
