/*
 * Makes the popup grow and fade in, then shrink and fade out, over a background that dims to 0.7
 * alpha. DoShowing and DoHiding turn an elapsed time into a fraction of the 0.3 s show or 0.2 s
 * hide duration and ease panel alpha, background alpha and scale from it. A background click
 * closes this kind of popup.
 */
using UnityEngine;

public class ScalablePopupBase : MovablePopupBase
{
	#region Define
    //animation default value
    const float DEFAULT_POPUP_SHOW_DURATION = 0.3f;
    const float DEFAULT_POPUP_HIDE_DURATION = 0.2f;
    const float POPUP_BGPLANE_ALPHA_MAX = 0.7f;
    const float POPUP_SCALE_FROM = 0.7f;
	#endregion

    #region constructor
    public ScalablePopupBase()
        : base()
    {

    }
    #endregion

    #region override function
    protected override void InitVariables()
    {
        base.InitVariables();
        m_PopupEFM = GLEnum.GlobalSound.None;
        m_ShowDuration = DEFAULT_POPUP_SHOW_DURATION;
        m_HideDuration = DEFAULT_POPUP_HIDE_DURATION;
        // Zero because this class sets the background alpha directly in SetPopupInitPos, DoShowing
        // and DoHiding rather than through the base tween.
        m_PopupBGPlaneAlpha = 0f;
    }

    protected override void SetPopupInitPos()
    {
        m_PopupState = PopupState.None;
        m_ShowingEndPos = Vector3.zero;
        m_ShowingStartPos = Vector3.zero;

        // The popup starts fully transparent at 0.7 scale with no background dimming.
        SetPopupPos(m_ShowingStartPos);
        SetPopupAlpha(0f);
        SetSpriteAlpha(m_PopupBGPlaneSprite, 0f);
        SetPopupScale(POPUP_SCALE_FROM);
    }

    protected override void DoShowing(float elapsedTime)
    {
        // With a zero or negative duration the percentage is 1, and the popup jumps straight to
        // its final alpha and scale.
        float elapsedPercentage = m_ShowDuration <= 0f ? 1f : elapsedTime / m_ShowDuration;

        // For example, 0.15 s into a 0.3 s show gives a fraction of 0.5; the panel eases toward
        // alpha 1 and the background toward 0.7.
        float popupAlpha = MathUtil.CircularOut(elapsedPercentage, 0f, 1f);
        float bgPlaneAlpha = MathUtil.CircularOut(elapsedPercentage, 0f, POPUP_BGPLANE_ALPHA_MAX);

        // The scale step is passed the show duration constant, not m_ShowDuration.
        float popupScale = MathUtil.SpringProgress(elapsedPercentage, POPUP_SCALE_FROM, DEFAULT_POPUP_SHOW_DURATION);

        SetPopupAlpha(popupAlpha);
        SetSpriteAlpha(m_PopupBGPlaneSprite, bgPlaneAlpha);
        SetPopupScale(popupScale);
    }

    protected override void DoHiding(float elapsedTime)
    {
        float elapsedPercentage = m_HideDuration <= 0f ? 1f : elapsedTime / m_HideDuration;

        // Hiding eases with QuinticIn starting from alpha 1, background 0.7 and scale 1, passing
        // the amounts -1, -0.7 and -0.3.
        float popupAlpha = MathUtil.QuinticIn(elapsedPercentage, 1f, -1f);
        float bgPlaneAlpha = MathUtil.QuinticIn(elapsedPercentage, POPUP_BGPLANE_ALPHA_MAX, -POPUP_BGPLANE_ALPHA_MAX);

        float popupScale = MathUtil.QuinticIn(elapsedPercentage, 1f, -0.3f);

        SetPopupAlpha(popupAlpha);
        SetSpriteAlpha(m_PopupBGPlaneSprite, bgPlaneAlpha);
        SetPopupScale(popupScale);
    }

    /// <summary>
    /// Unlike the base, a background click plays the button sound and then hides the popup.
    /// </summary>
    protected override void OnBGClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        HidePopup();
    }
    #endregion

    protected void SetPopupScale(float scale)
    {
        // Only x and y change; z is left as it was.
        Vector3 popupScale = m_PopupPanel.transform.localScale;
        popupScale.x = scale;
        popupScale.y = scale;
        m_PopupPanel.transform.localScale = popupScale;
    }
}
