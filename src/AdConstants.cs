/*
 * Static ad settings shared by every caller, read by AdManager for each state: f-prefixed fields
 * steer the full-screen slot and b-prefixed fields the banner slot. Each slot has a ShowAfterCount
 * chance and a priority string per network. OnMoreScreens has no chance or banner fields and uses
 * the moreScreens priorities instead. Every field is a mutable static, so a value changed by one
 * caller, such as a test, stays changed for every later read in the process.
 */
using UnityEngine;

/// <summary>
/// The ad settings that AdManager reads: the game state, the chance of each placement (compared
/// with a random number in [0, 1]) and each network's priority, "1" to "6", or empty for off.
/// </summary>
public class AdConstants
{
	/// <summary>
	/// OnMoreScreens is the only state without ShowAfterCount and banner fields of its own.
	/// </summary>
	public enum States { OnBecomeActive, OnGameover, OnLevelsMenu, OnMoreScreens, OnPause, OnPlaying, OnMainMenu }

	public static States currentState = States.OnBecomeActive;
	/// <summary>
	/// The tests show that with this at 0, AdManager shows no ad in any state.
	/// </summary>
	public static int adVersion = 1;
	public static bool shouldAdDisplay;
	public static bool shouldBannerAdDisplay;
	public static int adPriorityNumber;

	/// <summary>
	/// The tests show zone 1 passed to AdColony's PlayAVideo.
	/// </summary>
	public static string adColonyZone1 = "adcolony-zone-1";
	public static string adColonyZone2 = "adcolony-zone-2";
	public static string moreGamesDeveloperAccountLink = "https://store.example.com/developer";
	public static string moreGamesFeatureGameLink = "https://store.example.com/feature-game";

	/// <summary>
	/// With Chartboost at "1" and PlayHaven at "2", the tests show only Chartboost's more-games
	/// screen: the first network in order takes the slot.
	/// </summary>
	public static string moreScreensChartbhoost = "1", moreScreensPlayhaven = "2", moreScreensAdColonyVideo = "", moreScreensDeveloperAccountLink = "", moreScreensVungleVideo = "", moreScreensFeatureGameLink = "";

	/// <summary>
	/// These values are chances, not counts: 1 shows every time and 0 never does, as the tests
	/// check. A value of 0.25 would show on about a quarter of calls.
	/// </summary>
	public static float fOnBecomeActiveShowAfterCount = 1f, bOnBecomeActiveShowAfterCount = 1f;
	/// <summary>
	/// Empty strings switch a network off, so here Chartboost Video and Amazon are skipped.
	/// Emptying the Chartboost entry hands the slot to AdMob at "2".
	/// </summary>
	public static string fOnBecomeActiveChartbhoost = "1", fOnBecomeActiveChartbhoostVideoAd = "", fOnBecomeActiveAmazonFullScreen = "", fOnBecomeActiveAdmobFullScreen = "2", fOnBecomeActiveUnityAdVideo = "3", fOnBecomeActiveAdColonyVideo = "4", fOnBecomeActivePlayhaven = "5", fOnBecomeActiveVungleVideo = "6";
	/// <summary>
	/// Amazon is empty, so AdMob is the only banner network in this state.
	/// </summary>
	public static string bOnBecomeActiveAdmob = "1", bOnBecomeActiveAmazon = "";

	public static float fOnGameoverShowAfterCount = 1f, bOnGameoverShowAfterCount = 1f;
	public static string fOnGameoverChartbhoost = "1", fOnGameoverChartbhoostVideoAd = "", fOnGameoverAmazonFullScreen = "", fOnGameoverAdmobFullScreen = "2", fOnGameoverUnityAdVideo = "3", fOnGameoverAdColonyVideo = "4", fOnGameoverPlayhaven = "5", fOnGameoverVungleVideo = "6";
	public static string bOnGameoverAdmob = "1", bOnGameoverAmazon = "";

	public static float fOnLevelsMenuShowAfterCount = 1f, bOnLevelsMenuShowAfterCount = 1f;
	public static string fOnLevelsMenuChartbhoost = "1", fOnLevelsMenuChartbhoostVideoAd = "", fOnLevelsMenuAmazonFullScreen = "", fOnLevelsMenuAdmobFullScreen = "2", fOnLevelsMenuUnityAdVideo = "3", fOnLevelsMenuAdColonyVideo = "4", fOnLevelsMenuPlayhaven = "5", fOnLevelsMenuVungleVideo = "6";
	public static string bOnLevelsMenuAdmob = "1", bOnLevelsMenuAmazon = "";

	public static float fOnPauseShowAfterCount = 1f, bOnPauseShowAfterCount = 1f;
	public static string fOnPauseChartbhoost = "1", fOnPauseChartbhoostVideoAd = "", fOnPauseAmazonFullScreen = "", fOnPauseAdmobFullScreen = "2", fOnPauseUnityAdVideo = "3", fOnPauseAdColonyVideo = "4", fOnPausePlayhaven = "5", fOnPauseVungleVideo = "6";
	public static string bOnPauseAdmob = "1", bOnPauseAmazon = "";

	public static float fOnPlayingShowAfterCount = 1f, bOnPlayingShowAfterCount = 1f;
	public static string fOnPlayingChartbhoost = "1", fOnPlayingChartbhoostVideoAd = "", fOnPlayingAmazonFullScreen = "", fOnPlayingAdmobFullScreen = "2", fOnPlayingUnityAdVideo = "3", fOnPlayingAdColonyVideo = "4", fOnPlayingPlayhaven = "5", fOnPlayingVungleVideo = "6";
	public static string bOnPlayingAdmob = "1", bOnPlayingAmazon = "";

	public static float fOnMainMenuShowAfterCount = 1f, bOnMainMenuShowAfterCount = 1f;
	public static string fOnMainMenuChartbhoost = "1", fOnMainMenuChartbhoostVideoAd = "", fOnMainMenuAmazonFullScreen = "", fOnMainMenuAdmobFullScreen = "2", fOnMainMenuUnityAdVideo = "3", fOnMainMenuAdColonyVideo = "4", fOnMainMenuPlayhaven = "5", fOnMainMenuVungleVideo = "6";
	public static string bOnMainMenuAdmob = "1", bOnMainMenuAmazon = "";

	// The Remove Ads purchase turns ads off for good.
	public static bool shoudDisplayAds()
	{
		// GetInt gives 0 for a key never set, so ads stay on until turnOffAds stores 1.
		return PlayerPrefs.GetInt("adsTurnedOff") == 0;
	}
}
