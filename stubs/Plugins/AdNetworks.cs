// Stand-ins for the six ad networks' managers on the "UI" object. No ad can be shown here: each
// prints one line naming the network, the kind of ad and any zone, and takes the slot as a shown
// ad does, so the waterfall stops at the first network in order.
using UnityEngine;

public class AdNetworkStandIn : MonoBehaviour
{
	protected static void Show (string network, string ad)
	{
		Debug.Log (network + " " + ad + " shown");
		AdConstants.shouldAdDisplay = false;
	}
}

public class ChartbhoostUIManager : AdNetworkStandIn
{
	public void ShowChartBhoostInterstitial () { Show ("Chartboost", "interstitial"); }
	public void ShowChartBhoostVideo () { Show ("Chartboost", "video"); }
	public void ShowChartBhoostMoreGames () { Show ("Chartboost", "more games"); }
}

public class AdmobUIManager : AdNetworkStandIn
{
	public void ShowInterstitalAdmob () { Show ("AdMob", "interstitial"); }

	public void showAdmobBanner ()
	{
		Debug.Log ("AdMob banner shown");
		AdConstants.shouldBannerAdDisplay = false;
	}
}

public class UnityAdUIManager : AdNetworkStandIn
{
	public void PlayAVideo () { Show ("Unity Ads", "video"); }
}

public class AdColonyUIManager : AdNetworkStandIn
{
	public void PlayAVideo (string zone) { Show ("AdColony", "video in zone " + zone); }
}

public class PlayHavenUIManger : AdNetworkStandIn
{
	public void ShowPlayhavenInterstital () { Show ("PlayHaven", "interstitial"); }
	public void ShowPlayhavenOnBecomeActive () { Show ("PlayHaven", "on-become-active interstitial"); }
	public void ShowPlayhavenMoreGames () { Show ("PlayHaven", "more games"); }
}

public class VungleUIManager : AdNetworkStandIn
{
	public void ShowVideo () { Show ("Vungle", "video"); }
}
