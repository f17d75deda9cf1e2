using UnityEngine;
using Xunit;
using static GameScene;

public class AdTests : GameTest
{
	readonly AdManager ads;

	public AdTests()
	{
		ads = BuildUi();
	}

	string AdsOn(AdConstants.States state)
	{
		// Printed's length is taken before the call, so the result holds only this call's output
		// and not earlier lines such as those from Awake.
		int from = Printed.Length;
		AdConstants.currentState = state;
		ads.ChangeState();
		return Printed.Substring(from);
	}

	[Fact]
	public void AwakeLoadsTheAdSdks()
	{
		// The stub's Instantiate names each copy after its prefab with "(Clone)" appended, which
		// is the name checked here.
		foreach (string sdk in new[] { "CBManager", "AdMobManager_IOS", "PlayHavenManger", "AdColonyManager", "UnityAdManager", "GooglePlayServices" })
			Assert.True(IsOpen(sdk + "(Clone)"), sdk);
	}

	[Theory]
	[InlineData(AdConstants.States.OnBecomeActive)]
	[InlineData(AdConstants.States.OnGameover)]
	[InlineData(AdConstants.States.OnLevelsMenu)]
	[InlineData(AdConstants.States.OnPause)]
	[InlineData(AdConstants.States.OnPlaying)]
	[InlineData(AdConstants.States.OnMainMenu)]
	public void EachStateShowsTheFirstInterstitialAndBannerByPriority(AdConstants.States state)
	{
		string shown = AdsOn(state);
		// With the default priorities, Chartboost at "1" takes the interstitial slot. The banner
		// is a separate slot, still filled by AdMob.
		Assert.Contains("Chartboost interstitial shown", shown);
		Assert.Contains("AdMob banner shown", shown);
		Assert.DoesNotContain("AdMob interstitial", shown);
	}

	[Fact]
	public void AnOffNetworkPassesTheSlotToTheNextPriority()
	{
		// Emptying the "1" network moves the slot to AdMob at "2". Unity Ads at "3" is never
		// reached because AdMob takes the slot.
		AdConstants.fOnGameoverChartbhoost = string.Empty;
		string shown = AdsOn(AdConstants.States.OnGameover);
		Assert.Contains("AdMob interstitial shown", shown);
		Assert.DoesNotContain("Unity Ads", shown);
	}

	[Fact]
	public void EachPlacementDrawsAgainstItsOwnChance()
	{
		// A chance of 0 removes only the interstitial; the banner keeps its own chance of 1.
		AdConstants.fOnPauseShowAfterCount = 0f;
		string shown = AdsOn(AdConstants.States.OnPause);
		Assert.DoesNotContain("interstitial", shown);
		Assert.Contains("AdMob banner shown", shown);

		// The OnPlaying banner chance does not touch OnMainMenu, which still shows its banner
		// until its own chance is 0.
		AdConstants.bOnPlayingShowAfterCount = 0f;
		Assert.Contains("AdMob banner shown", AdsOn(AdConstants.States.OnMainMenu));
		AdConstants.bOnMainMenuShowAfterCount = 0f;
		Assert.DoesNotContain("banner", AdsOn(AdConstants.States.OnMainMenu));
	}

	[Fact]
	public void RemovedAdsAndOldVersionsShowNothingButMoreGamesStillShows()
	{
		AdConstants.adVersion = 0;
		Assert.DoesNotContain("shown", AdsOn(AdConstants.States.OnPlaying));
		AdConstants.adVersion = 1;

		// turnOffAds stores its flag for the rest of the test, and the more-games screen still
		// shows despite it.
		StoreItemsManagerScript.turnOffAds();
		Assert.DoesNotContain("shown", AdsOn(AdConstants.States.OnPlaying));
		string moreGames = AdsOn(AdConstants.States.OnMoreScreens);
		Assert.Contains("Chartboost more games shown", moreGames);
		Assert.DoesNotContain("PlayHaven", moreGames);
	}

	[Fact]
	public void MoreGamesOpensTheDeveloperAndFeatureGameLinks()
	{
		AdConstants.moreScreensChartbhoost = string.Empty;
		AdConstants.moreScreensPlayhaven = string.Empty;
		// With both networks cleared, the two link priorities take over, and both URLs are
		// printed.
		AdConstants.moreScreensDeveloperAccountLink = "1";
		AdConstants.moreScreensFeatureGameLink = "2";
		string shown = AdsOn(AdConstants.States.OnMoreScreens);
		Assert.Contains("OpenURL " + AdConstants.moreGamesDeveloperAccountLink, shown);
		Assert.Contains("OpenURL " + AdConstants.moreGamesFeatureGameLink, shown);
	}

	[Theory]
	[InlineData("Chartbhoost", "Chartboost interstitial shown")]
	[InlineData("ChartbhoostVideo", "Chartboost video shown")]
	[InlineData("Playhaven", "PlayHaven interstitial shown")]
	[InlineData("AdColony", "AdColony video in zone adcolony-zone-1 shown")]
	[InlineData("Unity", "Unity Ads video shown")]
	[InlineData("Admob", "AdMob interstitial shown")]
	[InlineData("Vungle", "Vungle video shown")]
	[InlineData("Amazon", null)]
	[InlineData("Unknown", null)]
	public void TestAdsShowsTheNamedNetwork(string network, string shown)
	{
		int from = Printed.Length;
		ads.testAds(network);
		// A null expected value means nothing was printed, as with Amazon, which has no
		// interstitial here, and an unknown name.
		Assert.Equal(shown, Printed.Length > from ? Printed.Substring(from).Trim() : null);
	}
}
