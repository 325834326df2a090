/*
 * Wraps the Google Mobile Ads SDK behind IGoogleADManager, with one top banner, one interstitial
 * and the shared rewarded-video instance. Init must run first. It creates the ad objects, wires
 * SDK events to the handlers here, builds one AdRequest that every later load reuses, starts all
 * three loads and hides the banner. Each Show method stores the caller's actions in fields, and
 * the matching SDK event handler calls them later. The interstitial and reward handlers clear
 * their action after one call and start the next load, while the banner actions stay until
 * BannerActionClear.
 */
using UnityEngine;
using System.Collections;
using System;


[AddComponentMenu("Project/Global/Managers/GoogleAD/CommonGoogleADManager")]
public class CommonGoogleADManager : MonoBehaviour, IGoogleADManager 
{
    private GoogleMobileAds.Api.AdRequest m_AdRequest = null;
    private GoogleMobileAds.Api.BannerView m_BannerViewTop = null;
    private GoogleMobileAds.Api.InterstitialAd m_InterstitialAd = null;
    private GoogleMobileAds.Api.RewardBasedVideoAd m_RewardBasedVideoAd = null;
	private ConfigData m_ConfigData = null;

    private Action m_RewardCallBack = null;
    private Action m_RewardCloseCallBack = null;

    private Action m_BannerShowAction = null;
    private Action m_BannerFailedAction = null;

    private Action m_InterstitialCloseAction = null;
    private Action m_InterstitialFailedAction = null;

    private bool m_IsLoad = false;
    /// <summary>
    /// Starts true so that the HideTopBanner call at the end of Init passes its check, really hides
    /// the banner and sets this to false; ShowTopBanner only acts while it is false.
    /// </summary>
    private bool m_IsBanner = true;
    /// <summary>
    /// Reflects the state set by ShowTopBanner and HideTopBanner, not anything reported by the SDK.
    /// </summary>
    public bool IsBanner
    {
        get
        {
            return m_IsBanner;
        }
    }

    public CommonGoogleADManager()
    {
        m_AdRequest = null;
        m_BannerViewTop = null;
        m_InterstitialAd = null;

        m_RewardCallBack = null;
        m_RewardCloseCallBack = null;

        m_BannerShowAction = null;
        m_BannerFailedAction = null;

        m_InterstitialCloseAction = null;
        m_InterstitialFailedAction = null;

        m_IsLoad = false;
		m_ConfigData = DM.Inst.ConfigData;
    }

    public void Init()
    {
        // A second Init call returns here, so the events are never subscribed twice.
        if (m_IsLoad == true)
        {
            return;
        }

        m_IsLoad = true;
        GoogleMobileAds.Api.MobileAds.Initialize("YOUR_ADMOB_APP_ID");

        m_BannerViewTop = new GoogleMobileAds.Api.BannerView("YOUR_BANNER_AD_UNIT_ID", GoogleMobileAds.Api.AdSize.Banner, GoogleMobileAds.Api.AdPosition.Top);
        m_InterstitialAd = new GoogleMobileAds.Api.InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        m_RewardBasedVideoAd = GoogleMobileAds.Api.RewardBasedVideoAd.Instance;

        m_BannerViewTop.OnAdLoaded += OnAdLoaded;
        m_BannerViewTop.OnAdFailedToLoad += HandleOnAdFailedToLoad;

        m_InterstitialAd.OnAdFailedToLoad += InterstitialFailed;
        m_InterstitialAd.OnAdClosed += InterstitialClose;

        m_RewardBasedVideoAd.OnAdRewarded += HandleRewardBasedVideoRewarded;
        m_RewardBasedVideoAd.OnAdClosed += HandleRewardBasedVideoClosed;

        // Debug mode registers test devices; both branches add the same content-rating extra.
        if (GL.Inst.IsDebugMode == true)
        {
            m_AdRequest = new GoogleMobileAds.Api.AdRequest.Builder()
                .AddTestDevice("SIMULATOR")
                .AddTestDevice("YOUR_TEST_DEVICE_ID_1")
                .AddTestDevice("YOUR_TEST_DEVICE_ID_2")
                .AddTestDevice("YOUR_TEST_DEVICE_ID_3")
                .AddExtra("max_ad_content_rating", "T")
                .Build();
        }
        else
        {
            m_AdRequest = new GoogleMobileAds.Api.AdRequest.Builder()
                .AddExtra("max_ad_content_rating", "T")
				.Build();
        }

        m_BannerViewTop.LoadAd(m_AdRequest);
        m_InterstitialAd.LoadAd(m_AdRequest);
        m_RewardBasedVideoAd.LoadAd(m_AdRequest, "YOUR_REWARDED_VIDEO_AD_UNIT_ID");

        HideTopBanner();
    }

    /// <summary>
    /// Runs on every close of a rewarded video, whether or not the reward event fired first, and
    /// then preloads the next video so a later ShowRewardVideoAd can find it loaded.
    /// </summary>
    void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {
        // 보상 받지 않은 경우의 로직(그냥 닫았으면 실행되게끔)
        if (m_RewardCloseCallBack != null)
        {
            m_RewardCloseCallBack();
            m_RewardCloseCallBack = null;
        }

        RequestRewardBasedVideo();
    }

    /// <summary>
    /// Fires the stored reward action once and clears it, so a repeated reward event for the same
    /// show does nothing.
    /// </summary>
    void HandleRewardBasedVideoRewarded(object sender, GoogleMobileAds.Api.Reward args)
    {
        // 보상 받은 경우의 로직
        if (m_RewardCallBack != null)
        {
            m_RewardCallBack();
            m_RewardCallBack = null;
        }
    }

    void RequestRewardBasedVideo()
    {
        m_RewardBasedVideoAd.LoadAd(m_AdRequest, "YOUR_REWARDED_VIDEO_AD_UNIT_ID");
    }

    /// <summary>
    /// The interstitial is destroyed and then replaced by a new object that is loaded after every
    /// close or failure.
    /// </summary>
    void RequestInterstitial(object sender, EventArgs args)
    {
        m_InterstitialAd.Destroy();
        m_InterstitialAd = new GoogleMobileAds.Api.InterstitialAd("YOUR_INTERSTITIAL_AD_UNIT_ID");
        // The new object carries no handlers, so both are attached again; without this, later
        // closes and failures would go unnoticed.
        m_InterstitialAd.OnAdFailedToLoad += InterstitialFailed;
        m_InterstitialAd.OnAdClosed += InterstitialClose;
        m_InterstitialAd.LoadAd(m_AdRequest);
    }
    /// <summary>
    /// Does nothing before Init or while the banner already counts as shown. A null argument keeps
    /// the previously stored action instead of clearing it.
    /// </summary>
    public void ShowTopBanner(Action _onAdShowToLoad, Action _onAdFailedToLoad)
    {
        if (m_IsLoad == false)
        {
            return;
        }

        if (m_IsBanner == false)
        {
            m_IsBanner = true;

            if (_onAdShowToLoad != null)
                m_BannerShowAction = _onAdShowToLoad;

            if (_onAdFailedToLoad != null)
                m_BannerFailedAction = _onAdFailedToLoad;

            m_BannerViewTop.Show();
        }
    }

    public void HideTopBanner()
    {
        if (m_IsLoad == false)
        {
            return;
        }

        if (m_IsBanner == true)
        {
            m_IsBanner = false;
            m_BannerViewTop.Hide();
        }
    }

    /// <summary>
    /// The show action is not cleared, so every later successful banner load calls it again until
    /// BannerActionClear.
    /// </summary>
    public void OnAdLoaded(object sender, EventArgs args)
    {
        if (m_BannerShowAction != null)
            m_BannerShowAction();
    }

    public void HandleOnAdFailedToLoad(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
    {
        if (m_BannerFailedAction != null)
            m_BannerFailedAction();
    }

    /// <summary>
    /// Uses m_InterstitialAd directly, so Init must have run. When no ad is ready, the failure path
    /// runs at once: the failure action is called and a new interstitial is loaded, while the close
    /// action stays stored.
    /// </summary>
    public void ShowInterstitialAd(Action _onAdCloseToLoad, Action _onAdFailedToLoad)
    {
        m_InterstitialCloseAction = _onAdCloseToLoad;
        m_InterstitialFailedAction = _onAdFailedToLoad;

        if (m_InterstitialAd.IsLoaded())
        {
            m_InterstitialAd.Show();
        }
        else
        {
            InterstitialFailed(null, null);
        }

    }

    public void InterstitialClose(object sender, EventArgs args)
    {
        if (m_InterstitialCloseAction != null)
        {
            m_InterstitialCloseAction();
            m_InterstitialCloseAction = null;
        }

        RequestInterstitial(sender, args);
    }

    /// <summary>
    /// Also subscribed to load failures, so each failed load calls the stored failure action (at
    /// most once per ShowInterstitialAd) and starts another load. sender and args are null when
    /// reached from ShowInterstitialAd.
    /// </summary>
    public void InterstitialFailed(object sender, GoogleMobileAds.Api.AdFailedToLoadEventArgs args)
    {
        if (m_InterstitialFailedAction != null)
        {
            m_InterstitialFailedAction();
            m_InterstitialFailedAction = null;
        }

        RequestInterstitial(sender, args);
    }

    /// <summary>
    /// Example with the default _loopCount of 1: if no video is loaded, a load is requested and a
    /// coroutine retries one frame later with 0. If a video is still not loaded then, the loading
    /// popup is hidden and only closeCallBack runs. A larger count allows that many retries, one
    /// frame apart.
    /// </summary>
    public void ShowRewardVideoAd(Action callBack, Action closeCallBack, int _loopCount = 1)
    {
        if (m_RewardBasedVideoAd.IsLoaded())
        {
            m_RewardCallBack = callBack;
            m_RewardCloseCallBack = closeCallBack;

            // Ad volume is 1 only when both BGM and effect sound are on; either one off mutes the
            // ad.
            var sound = m_ConfigData.BGMOn && m_ConfigData.EFMOn ? 1 : 0;
            GoogleMobileAds.Api.MobileAds.SetApplicationVolume(sound);
            m_RewardBasedVideoAd.Show();
        }
        else
        {
            if (_loopCount > 0)
            {
                RequestRewardBasedVideo();
                StartCoroutine(C_Delay_ShowRewardVideoAd(callBack, closeCallBack, _loopCount));
            }
            else
            {
			    GL.Inst.HideLoadingPopup ();
                closeCallBack();
            }
        }
    }

    private IEnumerator C_Delay_ShowRewardVideoAd(Action callBack, Action closeCallBack, int _loopCount)
    {
        // The popup stays up across retries; this file hides it only in the give-up branch of
        // ShowRewardVideoAd.
        GL.Inst.ShowLoadingPopup();

        yield return null;

        ShowRewardVideoAd(callBack, closeCallBack, _loopCount - 1);
    }

    public void BannerActionClear()
    {
        m_BannerShowAction = null;
        m_BannerFailedAction = null;
    }
}
