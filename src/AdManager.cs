/*
 * Turns game screen changes into ad calls, driven by settings held in the static AdConstants
 * class. Awake clones the ad network manager prefabs into the scene. ChangeState then reads
 * AdConstants.currentState and rolls a random number against that screen's rate, once for
 * full-screen ads and once for banners. On each pass it steps through priority numbers in order
 * and calls the screen's I... or B... method, which shows every network whose configured slot
 * string parses to the current AdConstants.adPriorityNumber. The static fields adPriorityNumber,
 * shouldAdDisplay and shouldBannerAdDisplay carry the loop state into those methods, so they must
 * be set before each call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// A scene component whose entry point is ChangeState. The per-screen methods are public, but they
/// read priority and flags from AdConstants, so calling one on its own acts on whatever values were
/// left there.
/// </summary>
public class AdManager : MonoBehaviour {

    /// <summary>
    /// Unity runs Awake before Start on scene objects, so the network manager objects exist by the
    /// time Start and any later ChangeState call run. Each AdManager that wakes creates its own set
    /// of copies.
    /// </summary>
    void Awake()
    {
        // Resources.Load paths are relative to a Resources folder. The loaded prefabs are cloned
        // into the scene, not used directly.
        Instantiate(Resources.Load("AdsManager/CBManager"));
        Instantiate(Resources.Load("AdsManager/AdMobManager_IOS"));
        Instantiate(Resources.Load("AdsManager/PlayHavenManger"));
        Instantiate(Resources.Load("AdsManager/AdColonyManager"));
        Instantiate(Resources.Load("AdsManager/UnityAdManager"));
        Instantiate(Resources.Load("GooglePlayServices/GooglePlayServices"));
    }

	// Use this for initialization
	void Start () {
        // Because the coroutine is started by name, StopCoroutine with the same name string can
        // also stop it.
        StartCoroutine("Hold");

   }




	// Update is called once per frame
	void Update () {
		
	}
    
    /// <summary>
    /// Yields once for two seconds of scaled game time and then ends, with nothing after the wait.
    /// With Time.timeScale at 0 it never resumes.
    /// </summary>
    IEnumerator Hold() {
        yield return new WaitForSeconds(2);
    }

    /// <summary>
    /// Unity's float Random.Range includes both ends, so the result lies in 0 to 1 inclusive. Each
    /// call draws a fresh value, so the full-screen and banner checks in ChangeState roll
    /// independently.
    /// </summary>
    float findRandomNumber()
    {
        return Random.Range(0f, 1f);
    }


    /// <summary>
    /// Call this after setting AdConstants.currentState. The display gate runs first, then the
    /// version gate, then one branch for the current state. Within a branch, the full-screen roll
    /// and loop come before the banner roll and loop.
    /// </summary>
    public void ChangeState()
    {
        Debug.Log("Admanager -> AdConstants.States.OnBecomeActive");
        // The more-games screen is exempt from the shoudDisplayAds gate. Every other state returns
        // here when that call is false.
        if (AdConstants.currentState != AdConstants.States.OnMoreScreens)
        {
            if(!AdConstants.shoudDisplayAds())
            {
                return;
            }
        }
        Debug.Log("Admanager -> AdConstants.States.OnBecomeActive");
        // With adVersion below 1, nothing is shown for any state, including the more-games screen.
        if (AdConstants.adVersion >= 1)
        {
            Debug.Log("/////////////current version vlaues " + AdConstants.adVersion);
            if (AdConstants.currentState == AdConstants.States.OnBecomeActive)
            {
                Debug.Log("Admanager -> AdConstants.States.OnBecomeActive");
                // The rate works as a probability. With fOnBecomeActiveShowAfterCount at 0.3 and a
                // roll of 0.7, 0.3 >= 0.7 fails and no full-screen ad is tried. A rate of 1 always
                // passes, and a rate of 0 passes only on a roll of exactly 0.
                if (AdConstants.fOnBecomeActiveShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldAdDisplay = true;
                    // Priorities run from 1 to 6 in order, so a network set to slot 2 is called
                    // before one set to slot 5. The flag is set once before the loop and each
                    // check reads it again, so anything that clears it stops the later priorities.
                    for (int i = 1; i <= 6; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        IOnBecomeActiveAd();
                    }
                }
                // This is a second, separate roll, so a banner can show when the full-screen roll
                // failed, and the reverse.
                if (AdConstants.bOnBecomeActiveShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldBannerAdDisplay = true;
                    // Banner slots only run from 1 to 4, so a banner setting of 5 or more is never
                    // matched.
                    for (int i = 1; i <= 4; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        BOnBecomeActiveAd();
                    }
                }
            }
            else if (AdConstants.currentState == AdConstants.States.OnGameover)
            {
                // The game-over rates gate the same two loops as the other screens. A slot value
                // of 7 or higher for a full-screen network never matches any pass.
                if (AdConstants.fOnGameoverShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldAdDisplay = true;
                    for (int i = 1; i <= 6; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        IOnGameoverAd();
                    }
                }
                if (AdConstants.bOnGameoverShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldBannerAdDisplay = true;
                    for (int i = 1; i <= 4; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        BOnGameoverAd();
                    }
                }
            }
            else if (AdConstants.currentState == AdConstants.States.OnLevelsMenu)
            {
                if (AdConstants.fOnLevelsMenuShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldAdDisplay = true;
                    for (int i = 1; i <= 6; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        IOnLevelsMenuAd();
                    }
                }
                if (AdConstants.bOnLevelsMenuShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldBannerAdDisplay = true;
                    for (int i = 1; i <= 4; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        BOnLevelsMenuAd();
                    }
                }
            }
            else if (AdConstants.currentState == AdConstants.States.OnMoreScreens)
            {
                // This branch has no random roll. Reaching it always sets the flag and tries the
                // configured links and networks.
                AdConstants.shouldAdDisplay = true;
                // Only slots 1 and 2 are walked here, so a more-games setting of 3 or higher never
                // fires, even though MoreGames checks it.
                for (int i = 1; i <= 2; i++)
                {
                    AdConstants.adPriorityNumber = i;
                    MoreGames();
                }
            }
            else if (AdConstants.currentState == AdConstants.States.OnPause)
            {
                if (AdConstants.fOnPauseShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldAdDisplay = true;
                    for (int i = 1; i <= 6; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        IOnPauseAd();
                    }
                }
                if (AdConstants.bOnPauseShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldBannerAdDisplay = true;
                    for (int i = 1; i <= 4; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        BOnPauseAd();
                    }
                }
            }
            else if (AdConstants.currentState == AdConstants.States.OnPlaying)
            {
                // The in-play branch reads the OnPlaying rates. As on the other screens, one call
                // may show both a full-screen ad and a banner.
                if (AdConstants.fOnPlayingShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldAdDisplay = true;
                    for (int i = 1; i <= 6; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        IOnPlayingAd();
                    }
                }
                if (AdConstants.bOnPlayingShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldBannerAdDisplay = true;
                    for (int i = 1; i <= 4; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        BOnPlayingAd();
                    }
                }
            }
            else if (AdConstants.currentState == AdConstants.States.OnMainMenu)
            {
                Debug.Log("Admanager -> AdConstants.States.OnMainMenu");
                if (AdConstants.fOnMainMenuShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldAdDisplay = true;
                    for (int i = 1; i <= 6; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        IOnMainMenuAd();
                    }
                }
                if (AdConstants.bOnMainMenuShowAfterCount >= findRandomNumber())
                {
                    AdConstants.shouldBannerAdDisplay = true;
                    for (int i = 1; i <= 4; i++)
                    {
                        AdConstants.adPriorityNumber = i;
                        BOnMainMenuAd();
                    }
                }
            }
        }
    }


    /// <summary>
    /// Full-screen ads for the game-over screen. Each check needs a non-empty slot string, that
    /// string parsed as an int equal to adPriorityNumber, and shouldAdDisplay true. The checks are
    /// independent, so two networks given the same slot are both called in one pass, in the order
    /// written. A slot string must be empty or an integer: int.Parse throws on anything else, and a
    /// null string passes the empty check before reaching it.
    /// </summary>
    public void IOnGameoverAd()
    {
        Debug.Log("IOnGameoverAd->");
        // Example: a value of "2" parses to 2, so this interstitial fires when ChangeState's loop
        // sets adPriorityNumber to 2 and on no other pass. An empty string skips the network
        // before any parsing.
        if (AdConstants.fOnGameoverChartbhoost != string.Empty && int.Parse(AdConstants.fOnGameoverChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            // Each call looks up the object tagged UI afresh. The show call needs that object to
            // exist and to carry the named manager component.
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
        }
        if (AdConstants.fOnGameoverChartbhoostVideoAd != string.Empty && int.Parse(AdConstants.fOnGameoverChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
        }
        if (AdConstants.fOnGameoverAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnGameoverAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
        }
        if (AdConstants.fOnGameoverAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnGameoverAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
        if (AdConstants.fOnGameoverUnityAdVideo != string.Empty && int.Parse(AdConstants.fOnGameoverUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
        }
        if (AdConstants.fOnGameoverAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnGameoverAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            // AdColony plays zone 1 here; only the more-games screen uses zone 2.
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
        }
        if (AdConstants.fOnGameoverPlayhaven != string.Empty && int.Parse(AdConstants.fOnGameoverPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {

            GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
        }
        if (AdConstants.fOnGameoverVungleVideo != string.Empty && int.Parse(AdConstants.fOnGameoverVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<VungleUIManager>().ShowVideo();
        }
    }

    /// <summary>
    /// Banner counterpart of IOnGameoverAd. It is gated by shouldBannerAdDisplay instead of
    /// shouldAdDisplay and is called once for each priority from 1 to 4.
    /// </summary>
    public void BOnGameoverAd()
    {
        // With bOnGameoverAdmob set to "1", the banner is requested on the first banner pass. An
        // empty string skips AdMob banners for this screen.
        if (AdConstants.bOnGameoverAdmob != string.Empty && int.Parse(AdConstants.bOnGameoverAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnGameoverAmazon != string.Empty && int.Parse(AdConstants.bOnGameoverAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
        }
    }


    /// <summary>
    /// Follows the same parse, match and flag rules as IOnGameoverAd, reading the in-play slot
    /// strings. ChangeState calls it for the OnPlaying state.
    /// </summary>
    public void IOnPlayingAd()
    {
        if (AdConstants.fOnPlayingChartbhoost != string.Empty && int.Parse(AdConstants.fOnPlayingChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
        }
        if (AdConstants.fOnPlayingChartbhoostVideoAd != string.Empty && int.Parse(AdConstants.fOnPlayingChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
        }
        if (AdConstants.fOnPlayingAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnPlayingAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
        }
        if (AdConstants.fOnPlayingAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnPlayingAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
        if (AdConstants.fOnPlayingUnityAdVideo != string.Empty && int.Parse(AdConstants.fOnPlayingUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
        }
        if (AdConstants.fOnPlayingAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnPlayingAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);

        }
        if (AdConstants.fOnPlayingPlayhaven != string.Empty && int.Parse(AdConstants.fOnPlayingPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {

            GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
        }
        if (AdConstants.fOnPlayingVungleVideo != string.Empty && int.Parse(AdConstants.fOnPlayingVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<VungleUIManager>().ShowVideo();
        }
    }

    public void BOnPlayingAd()
    {
        if (AdConstants.bOnPlayingAdmob != string.Empty && int.Parse(AdConstants.bOnPlayingAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnPlayingAmazon != string.Empty && int.Parse(AdConstants.bOnPlayingAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
        }
    }



    /// <summary>
    /// Main menu full-screen ads, using the same slot and flag rules. The Chartboost branch also
    /// writes a log line before showing.
    /// </summary>
    public void IOnMainMenuAd()
    {
        if (AdConstants.fOnMainMenuChartbhoost != string.Empty && int.Parse(AdConstants.fOnMainMenuChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            Debug.Log("Show Main Menu CHartboost");
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();

        }
        if (AdConstants.fOnMainMenuChartbhoostVideoAd != string.Empty && int.Parse(AdConstants.fOnMainMenuChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();

        }
        if (AdConstants.fOnMainMenuAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnMainMenuAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
        }
        if (AdConstants.fOnMainMenuAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnMainMenuAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
        if (AdConstants.fOnMainMenuUnityAdVideo != string.Empty && int.Parse(AdConstants.fOnMainMenuUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
        }
        if (AdConstants.fOnMainMenuAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnMainMenuAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);

        }
        if (AdConstants.fOnMainMenuPlayhaven != string.Empty && int.Parse(AdConstants.fOnMainMenuPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();

        }
        if (AdConstants.fOnMainMenuVungleVideo != string.Empty && int.Parse(AdConstants.fOnMainMenuVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<VungleUIManager>().ShowVideo();

        }
    }

    /// <summary>
    /// Unlike the other banner methods, this one calls HideBannerAds after its checks. Through the
    /// loop in ChangeState, that call happens four times per main-menu banner pass, once after each
    /// priority.
    /// </summary>
    public void BOnMainMenuAd()
    {
        if (AdConstants.bOnMainMenuAdmob != string.Empty && int.Parse(AdConstants.bOnMainMenuAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnMainMenuAmazon != string.Empty && int.Parse(AdConstants.bOnMainMenuAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
        }

        HideBannerAds();
    }




    /// <summary>
    /// Full-screen ads on becoming active. The PlayHaven branch calls ShowPlayhavenOnBecomeActive
    /// rather than the interstitial used by the other screens.
    /// </summary>
    public void IOnBecomeActiveAd()
    {
        if (AdConstants.fOnBecomeActiveChartbhoost != string.Empty && int.Parse(AdConstants.fOnBecomeActiveChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
        }
        if (AdConstants.fOnBecomeActiveChartbhoostVideoAd != string.Empty && int.Parse(AdConstants.fOnBecomeActiveChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
        }
        if (AdConstants.fOnBecomeActiveAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnBecomeActiveAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
        }
        if (AdConstants.fOnBecomeActiveAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnBecomeActiveAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
        if (AdConstants.fOnBecomeActiveUnityAdVideo != string.Empty && int.Parse(AdConstants.fOnBecomeActiveUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
        }
        if (AdConstants.fOnBecomeActiveAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnBecomeActiveAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
        }
        if (AdConstants.fOnBecomeActivePlayhaven != string.Empty && int.Parse(AdConstants.fOnBecomeActivePlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenOnBecomeActive();
        }
        if (AdConstants.fOnBecomeActiveVungleVideo != string.Empty && int.Parse(AdConstants.fOnBecomeActiveVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<VungleUIManager>().ShowVideo();
        }
    }

    /// <summary>
    /// Banner checks for becoming active, walked by ChangeState for priorities 1 to 4.
    /// </summary>
    public void BOnBecomeActiveAd()
    {
        if (AdConstants.bOnBecomeActiveAdmob != string.Empty && int.Parse(AdConstants.bOnBecomeActiveAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {

            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnBecomeActiveAmazon != string.Empty && int.Parse(AdConstants.bOnBecomeActiveAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
        }
    }

    public void HideBannerAds()
    {
    }




    /// <summary>
    /// Pause-screen full-screen ads, using the same parse, match and flag checks as the other
    /// screens.
    /// </summary>
    public void IOnPauseAd()
    {
        if (AdConstants.fOnPauseChartbhoost != string.Empty && int.Parse(AdConstants.fOnPauseChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {

            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
        }
        if (AdConstants.fOnPauseChartbhoostVideoAd != string.Empty && int.Parse(AdConstants.fOnPauseChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {

            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
        }
        if (AdConstants.fOnPauseAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnPauseAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
        }
        if (AdConstants.fOnPauseAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnPauseAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
        if (AdConstants.fOnPauseUnityAdVideo != string.Empty && int.Parse(AdConstants.fOnPauseUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
        }
        if (AdConstants.fOnPauseAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnPauseAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
        }
        if (AdConstants.fOnPausePlayhaven != string.Empty && int.Parse(AdConstants.fOnPausePlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
        }
        if (AdConstants.fOnPauseVungleVideo != string.Empty && int.Parse(AdConstants.fOnPauseVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<VungleUIManager>().ShowVideo();
        }
    }

    public void BOnPauseAd()
    {
        if (AdConstants.bOnPauseAdmob != string.Empty && int.Parse(AdConstants.bOnPauseAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnPauseAmazon != string.Empty && int.Parse(AdConstants.bOnPauseAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
        }
    }


    /// <summary>
    /// Levels-menu full-screen ads, each network checked against adPriorityNumber like the other
    /// screens.
    /// </summary>
    public void IOnLevelsMenuAd()
    {
        if (AdConstants.fOnLevelsMenuChartbhoost != string.Empty && int.Parse(AdConstants.fOnLevelsMenuChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
        }
        if (AdConstants.fOnLevelsMenuChartbhoostVideoAd != string.Empty && int.Parse(AdConstants.fOnLevelsMenuChartbhoostVideoAd) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
        }
        if (AdConstants.fOnLevelsMenuAmazonFullScreen != string.Empty && int.Parse(AdConstants.fOnLevelsMenuAmazonFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
        }
        if (AdConstants.fOnLevelsMenuAdmobFullScreen != string.Empty && int.Parse(AdConstants.fOnLevelsMenuAdmobFullScreen) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
        }
        if (AdConstants.fOnLevelsMenuUnityAdVideo != string.Empty && int.Parse(AdConstants.fOnLevelsMenuUnityAdVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
        }
        if (AdConstants.fOnLevelsMenuAdColonyVideo != string.Empty && int.Parse(AdConstants.fOnLevelsMenuAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
        }
        if (AdConstants.fOnLevelsMenuPlayhaven != string.Empty && int.Parse(AdConstants.fOnLevelsMenuPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
        }
        if (AdConstants.fOnLevelsMenuVungleVideo != string.Empty && int.Parse(AdConstants.fOnLevelsMenuVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<VungleUIManager>().ShowVideo();
        }
    }

    /// <summary>
    /// Levels-menu banner checks. They read shouldBannerAdDisplay, which ChangeState sets just
    /// before its banner loop.
    /// </summary>
    public void BOnLevelsMenuAd()
    {
        if (AdConstants.bOnLevelsMenuAdmob != string.Empty && int.Parse(AdConstants.bOnLevelsMenuAdmob) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().showAdmobBanner();
        }
        if (AdConstants.bOnLevelsMenuAmazon != string.Empty && int.Parse(AdConstants.bOnLevelsMenuAmazon) == AdConstants.adPriorityNumber && AdConstants.shouldBannerAdDisplay)
        {
        }
    }


    /// <summary>
    /// Checks for the more-games screen, called for priorities 1 and 2. Besides ad networks, two
    /// slots open web addresses through Application.OpenURL, which hands the address to the
    /// platform's handler.
    /// </summary>
    public void MoreGames()
    {
        if (AdConstants.moreScreensChartbhoost != string.Empty && int.Parse(AdConstants.moreScreensChartbhoost) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostMoreGames();
        }
        if (AdConstants.moreScreensPlayhaven != string.Empty && int.Parse(AdConstants.moreScreensPlayhaven) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenMoreGames();
        }
        if (AdConstants.moreScreensAdColonyVideo != string.Empty && int.Parse(AdConstants.moreScreensAdColonyVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            // AdColony uses zone 2 on this screen, keeping it apart from the zone 1 videos shown
            // on the other screens.
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone2);
        }
        if (AdConstants.moreScreensDeveloperAccountLink != string.Empty && int.Parse(AdConstants.moreScreensDeveloperAccountLink) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            // The slot setting comes from moreScreensDeveloperAccountLink, while the address comes
            // from moreGamesDeveloperAccountLink. The two field names differ only in their prefix.
            Application.OpenURL(AdConstants.moreGamesDeveloperAccountLink);
        }
        if (AdConstants.moreScreensVungleVideo != string.Empty && int.Parse(AdConstants.moreScreensVungleVideo) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            GameObject.FindGameObjectWithTag("UI").GetComponent<VungleUIManager>().ShowVideo();
        }
        // The feature-game link follows the same pairing: moreScreensFeatureGameLink gives the
        // slot and moreGamesFeatureGameLink gives the address.
        if (AdConstants.moreScreensFeatureGameLink != string.Empty && int.Parse(AdConstants.moreScreensFeatureGameLink) == AdConstants.adPriorityNumber && AdConstants.shouldAdDisplay)
        {
            Application.OpenURL(AdConstants.moreGamesFeatureGameLink);
        }
    }


    /// <summary>
    /// Shows one network by exact, case-sensitive name. It skips the display gate, the version
    /// check, the random roll and the priority match, so it triggers a network whatever the
    /// settings say.
    /// </summary>
    public void testAds(string ad)
    {
        switch (ad)
        {
            case "Chartbhoost":
                GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostInterstitial();
            break;

            case "Playhaven":
            GameObject.FindGameObjectWithTag("UI").GetComponent<PlayHavenUIManger>().ShowPlayhavenInterstital();
            break;

            case "AdColony":
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdColonyUIManager>().PlayAVideo(AdConstants.adColonyZone1);
            break;

            case "Unity":
            GameObject.FindGameObjectWithTag("UI").GetComponent<UnityAdUIManager>().PlayAVideo();
            break;

            case "Amazon":
            break;

            case "Admob":
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdmobUIManager>().ShowInterstitalAdmob();
            break;

            case "ChartbhoostVideo":
            GameObject.FindGameObjectWithTag("UI").GetComponent<ChartbhoostUIManager>().ShowChartBhoostVideo();
            break;

            case "Vungle":
            GameObject.FindGameObjectWithTag("UI").GetComponent<VungleUIManager>().ShowVideo();

            break;

            // An unrecognized name does nothing.
            default:

            break;


        }
    }

}
