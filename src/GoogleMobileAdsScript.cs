using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Loads and shows banner, interstitial and rewarded video ads. The ad objects are static, so they
/// are shared across scenes and copies of this script.
/// </summary>
public class GoogleMobileAdsScript : MonoBehaviour
{
    public static GoogleMobileAdsScript instance;

    [Header("AdMob Android")]
    public string banner_Adr = string.Empty;
    public string interstitial_Adr = string.Empty;
    public string rewardVideo_Adr = string.Empty;

    [Header("AdMob IOS")]
    public string banner_IOS = string.Empty;
    public string interstitial_IOS = string.Empty;
    public string rewardVideo_IOS = string.Empty;
    

    public static BannerView bannerView;
    public static InterstitialAd interstitial;
    public static RewardBasedVideoAd rewardBasedVideo;

    private static bool runOnce;

    public static string OutputMessage
    {
        set { outputMessage = value; }
    }

    static string outputMessage = string.Empty;
    void Awake()
    {

        // This runs before the duplicate check, so every copy first survives scene loads and then
        // requests its own banner and interstitial, which replace and destroy the earlier ones.
        DontDestroyOnLoad(gameObject);

        Debug.Log("ads initilization");
        this.RequestBanner();
        this.RequestInterstitial();

        rewardBasedVideo = RewardBasedVideoAd.Instance;


        this.RequestRewardBasedVideo();

        // Only this component is destroyed, not the GameObject, and the requests above have
        // already replaced the static banner and interstitial.
        if (instance != null)
        {
            Destroy(this);
        }
        else
        {
            instance = this;
            DontDestroyOnLoad(instance);
        }
    }

    //------------------- Banner

    public void ShowBannerMain()
    {
        bannerView.Show();
    }

    public void HideBanner()
    {
        bannerView.Hide();
    }

    private void RequestBanner()
    {
        if (bannerView != null)
            bannerView.Destroy();
        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(banner_Adr, AdSize.SmartBanner, AdPosition.Top);
        // Register for ad events.

        bannerView.OnAdLoaded += this.HandleAdLoaded;
        bannerView.OnAdFailedToLoad += this.HandleAdFailedToLoad;
        bannerView.OnAdOpening += this.HandleAdOpened;
        bannerView.OnAdClosed += this.HandleAdClosed;
        bannerView.OnAdLeavingApplication += this.HandleAdLeftApplication;
        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());

    }

    //--------  Interstitial fullscreen

    public void RequestInterstitial()
    {
        if (interstitial != null)
            interstitial.Destroy();

        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(interstitial_Adr);
        // Register for ad events.
        interstitial.OnAdLoaded += this.HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += this.HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += this.HandleInterstitialOpened;
        interstitial.OnAdClosed += this.HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += this.HandleInterstitialLeftApplication;
        // Load an interstitial ad.
        interstitial.LoadAd(this.createAdRequest());
    }

    // Returns an ad request with custom ad targeting.
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
                .Build();
    }

    private void RequestRewardBasedVideo()
    {
        // The flag is shared by every copy, like the RewardBasedVideoAd instance, so the reward and
        // close handlers are attached to it once.
        if (runOnce == true)
        {
            MonoBehaviour.print("runOnce");
            return;
        }
        else
        {
            runOnce = true;

            // Called when the user should be rewarded for watching a video.

            rewardBasedVideo.OnAdRewarded += this.HandleRewardBasedVideoRewarded;

            // Called when the ad is closed.

            rewardBasedVideo.OnAdClosed += this.HandleRewardBasedVideoClosed;

            // Only the Android unit IDs are read; the iOS fields are not used.
            // Load the rewarded video ad with the request.
            rewardBasedVideo.LoadAd(this.createAdRequest(), rewardVideo_Adr);
        }
    }

    //------------------- Interstitial

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            // A fresh interstitial is requested right after Show, because each InterstitialAd is
            // shown once; the request destroys the shown one.
            RequestInterstitial();
        }
        else
        {
            MonoBehaviour.print("Interstitial is not ready yet.");
        }
    }
    //------------------ RewardedVideo

    public void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            MonoBehaviour.print("Reward based video ad is not ready yet.");
        }
    }

    /// <summary>
    /// Returns true when no rewarded video object exists, so callers cannot tell "nothing to show"
    /// from "ready".
    /// </summary>
    public bool ADS_Video_GetIsloaded()
    {
        if (rewardBasedVideo != null)
        {
            Debug.Log("TAIR CHUWA " + rewardBasedVideo.IsLoaded());
            return rewardBasedVideo.IsLoaded();
        }
        else
            return true;
    }

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLoaded event received.");
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleFailedToReceiveAd event received with message: "
                            + args.Message);
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdOpened event received");
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosing event received");
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdClosed event received");
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleAdLeftApplication event received");
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLoaded event received.");
    }

    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialOpened event received");
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosing event received");
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialClosed event received");
    }

    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
        MonoBehaviour.print("HandleInterstitialLeftApplication event received");
    }

    #endregion

    #region RewardedVideo callback handlers

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {

        MonoBehaviour.print("HandleRewardBasedVideoClosed event received");

        // Reloading on close means the next video starts loading as soon as the current one is
        // dismissed.
        rewardBasedVideo.LoadAd(this.createAdRequest(), rewardVideo_Adr);
    }

    /// <summary>
    /// Only logs the reward; nothing is granted here.
    /// </summary>
    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
        string type = args.Type;
        double amount = args.Amount;
        MonoBehaviour.print(
              "HandleRewardBasedVideoRewarded event received for "
              + amount.ToString() + " " + type);

    }

    #endregion
}
