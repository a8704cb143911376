/*
 * Manages leaderboards and achievements through static calls that lazily create one persistent
 * GameObject carrying this component. On Android the calls go to the OpenFeint-named bridge
 * methods; elsewhere they only log. Authentication results arrive as the
 * OnLocalPlayerAuthenticated message, which sets the shared static state and passes the alias on
 * to the listener.
 */
using UnityEngine;

public class GameCenter : MonoBehaviour
{	
	/// <summary>
	/// Persistent object that receives messages; its being null is what triggers Init in every
	/// public call.
	/// </summary>
	public static GameObject updater;
	/// <summary>
	/// Set only by OnLocalPlayerAuthenticated, once a non-empty alias arrives.
	/// </summary>
	public static bool authenticated = false;
	public static string playerAlias;
	/// <summary>
	/// Optional object that is told of authentication; callers assign it themselves.
	/// </summary>
	public static GameObject listener;

	/// <summary>
	/// Builds the updater only once. It survives scene loads and then simulates a login by sending
	/// itself the alias "user".
	/// </summary>
	public static void Init()
	{
		if (updater != null) {
			return;
		}

		updater = new GameObject();
		updater.name = "GameCenter";
		// Adds the component by type name, so OnLocalPlayerAuthenticated on this class is the
		// handler for SendMessage.
		updater.AddComponent("GameCenter");
		DontDestroyOnLoad(updater);

		SetReceiver("GameCenter");
		// This runs on every platform, so authenticated becomes true with alias "user" as soon as
		// Init runs, even before AuthenticateLocalPlayer.
		updater.SendMessage("OnLocalPlayerAuthenticated", "user");
	}

	public static void SetReceiver(string receiver) {
		if (Application.platform == RuntimePlatform.Android) {
		} else {
			Debug.Log("[GameCenter] SetReceiver: " + receiver);
		}
	}

	public static void AuthenticateLocalPlayer()
	{
		if (updater == null) {
			Init();
		}

		if (Application.platform == RuntimePlatform.Android) {
			AndroidAdapter.OpenFeintPlugin_authenticatePlayer();
		} else {
			Debug.Log("[GameCenter] AuthenticateLocalPlayer");
		}
	}

	public static void ShowLeaderboards()
	{
		if (updater == null) {
			Init();
		}

		if (Application.platform == RuntimePlatform.Android) {
			AndroidAdapter.OpenFeintPlugin_openLeaderboards();
		} else {
			Debug.Log("[GameCenter] ShowLeaderboards");
		}
	}

	public static void ReportScore(int score, string category)
	{
		if (updater == null) {
			Init();
		}

		if (Application.platform == RuntimePlatform.Android) {
			AndroidAdapter.OpenFeintPlugin_reportScore(category, score);
		} else {
			Debug.Log("[GameCenter] ReportScore: " + score + " - " + category);
		}
	}

	public static void ShowAchievements()
	{
		if (updater == null) {
			Init();
		}

		if (Application.platform == RuntimePlatform.Android) {
			AndroidAdapter.OpenFeintPlugin_openAchievements();
		} else {
			Debug.Log("[GameCenter] ShowAchievements");
		}
	}

	public static void ReportAchievement(string identifier, int ratio)
	{
		if (updater == null) {
			Init();
		}

		if (Application.platform == RuntimePlatform.Android) {
			// Android reports only completed achievements: ratio 100 is sent, while ratio 50 is
			// dropped there but still logged on other platforms.
			if (ratio == 100) {
				AndroidAdapter.OpenFeintPlugin_reportAchievement(identifier);
			}
		} else {
			Debug.Log("[GameCenter] ReportAchievement: " + identifier + " - " + ratio);
		}
	}

	public static void ResetAchievements()
	{
		if (updater == null) {
			Init();
		}

		if (Application.platform == RuntimePlatform.Android) {
		} else {
			Debug.Log("[GameCenter] ResetAchievements");
		}
	}

	public void OnLocalPlayerAuthenticated(string alias)
	{
		// A null or empty alias leaves the state unchanged and notifies no one.
		if (alias == null || alias == string.Empty) {
			return;
		}

		authenticated = true;
		playerAlias = alias;

		if (listener != null) {
			// DontRequireReceiver keeps Unity from logging an error when the listener has no
			// matching method.
			listener.SendMessage("OnLocalPlayerAuthenticated", alias, SendMessageOptions.DontRequireReceiver);
		}
	}
}
