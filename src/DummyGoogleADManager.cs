/*
 * Implements IGoogleADManager without showing any ads. Banner requests report failure at once, and
 * interstitial requests report a close at once. Rewarded videos resolve only on the test server,
 * through an alert: OK grants the reward before the close action runs, and any other answer runs
 * only the close action.
 */
using UnityEngine;
using System;

[AddComponentMenu("Project/Global/Managers/GoogleAD/DummyGoogleADManager")]
public class DummyGoogleADManager : MonoBehaviour, IGoogleADManager 
{
    public void Init()
    {
        GL.Inst.DebugLog("DummyGoogleADManager::Init()");
    }

    public void ShowTopBanner(Action _onAdShowToLoad, Action _onAdFailedToLoad)
    {
        if (_onAdFailedToLoad != null)
            _onAdFailedToLoad();

        GL.Inst.DebugLog("DummyGoogleADManager::ShowBottomBanner()");
    }

    public void HideTopBanner()
    {
        GL.Inst.DebugLog("DummyGoogleADManager::HideBottomBanner()");
    }

    public void ShowInterstitialAd(Action _onAdCloseToLoad, Action _onAdFailedToLoad)
    {
        if (_onAdCloseToLoad != null)
            _onAdCloseToLoad();

        Debug.Log("전면 광고!");
        GL.Inst.DebugLog("DummyGoogleADManager::ShowInterstitialAd()");
    }

    /// <summary>
    /// _count is ignored.
    /// </summary>
    public void ShowRewardVideoAd(Action callBack, Action closeCallBack, int _count = 0)
    {
        GL.Inst.DebugLog("DummyGoogleADManager::ShowRewardVideoAd()");

        Debug.Log("동영상 광고!");

		GL.Inst.HideLoadingPopup();

		// Off the test server, neither action is called.
		if (GL.Inst.IsTestServer) 
		{
			GL.Inst.ShowAlertPopup ("Test Server Only", "Reward Ad Watch Completed callback", (isOK) => {
				if (isOK) {
					callBack();
				}
				closeCallBack();
			});
		}
    }

    public void BannerActionClear()
    {
    }
}
