using UnityEngine;
using System;

/// <summary>
/// Google AD 구현에 필요한 함수들
/// </summary>
public interface IGoogleADManager
{
    /// <summary>
    /// 구글광고관련 함수들
    /// </summary>
    void Init();
    /// <summary>
    /// The first callback is for a banner shown, the second for a failed load.
    /// </summary>
    void ShowTopBanner(Action _onAdShowToLoad, Action _onAdFailedToLoad);
    void HideTopBanner();
    /// <summary>
    /// The close and failure callbacks let callers resume the flow in either case.
    /// </summary>
    void ShowInterstitialAd(Action _onAdCloseToLoad, Action _onAdFailedToLoad);
    /// <summary>
    /// The count defaults to 0 when it is not given.
    /// </summary>
    void ShowRewardVideoAd(Action callBack, Action closeCallBack, int _count = 0);
    /// <summary>
    /// This clears the banner's registered callback actions.
    /// </summary>
    void BannerActionClear();
}
