/*
 * Replaces the scalable popup's show and hide with fades. The popup starts almost transparent at
 * full scale, fades in on a circular-out curve and fades out on a quintic-in curve, while the
 * background plane's alpha is capped at 0.2.
 */
using UnityEngine;

public class LoadingPopupBase : ScalablePopupBase
{
    #region Constants
    private const float POPUP_BGPLANE_ALPHA_MAX = 0.2f;
    private const float POPUP_SCALE_FROM = 0.7f;
    #endregion
    #region Methods (Protected)
    protected override void SetPopupInitPos()
    {
        base.SetPopupInitPos();

        // 최초 Alpha 지정
        SetPopupAlpha(0.01f);
        SetPopupScale(1.0f);
    }

    /// <summary>
    /// Does not call the ScalablePopupBase version, so only alpha animates here. A zero or negative
    /// duration jumps straight to the final values.
    /// </summary>
    protected override void DoShowing(float elapsedTime)
    {
        float progress = m_ShowDuration <= 0.0f ? 1.0f : elapsedTime / m_ShowDuration;
        float popupAlphaVal = MathUtil.CircularOut(progress, 0.01f, 1.0f);
        float bgPlaneAlphaVal = MathUtil.CircularOut(progress, 0.01f, POPUP_BGPLANE_ALPHA_MAX);
        SetPopupAlpha(popupAlphaVal);
        SetSpriteAlpha(m_PopupBGPlaneSprite, bgPlaneAlphaVal);
    }

    protected override void DoHiding(float elapsedTime)
    {
        float progress = m_HideDuration <= 0.0f ? 1.0f : elapsedTime / m_HideDuration;
        float popupAlphaVal = MathUtil.QuinticIn(progress, 1.0f, -1.0f);
        float bgPlaneAlphaVal = MathUtil.QuinticIn(progress, POPUP_BGPLANE_ALPHA_MAX, -POPUP_BGPLANE_ALPHA_MAX);
        SetPopupAlpha(popupAlphaVal);
        SetSpriteAlpha(m_PopupBGPlaneSprite, bgPlaneAlphaVal);
    }
    #endregion
}
