/*
 * Shows a modal loading indicator. Two icon sprites spin in opposite directions every frame, the
 * icon group scales in on show and shrinks on hide, and a label shows text passed through Message.
 * Text assigned before LateLoadPopup is buffered and written once loading completes. Closing takes
 * two steps: ClosePopup asks the popup manager to close it and raises a flag, then each
 * UpdatePopup starts HidePopup once the popup state leaves None. CanEscapePopup returns false.
 */
using UnityEngine;

public class LoadingPopup : LoadingPopupBase
{
    #region Constants (Private)
    private const float ICON_ANIM_VELOCITY = 0.3f;
    private const float POPUP_SCALE_FROM = 0.7f;
    private const float ICONBG_ANIM_VELOCITY = -1.7f;
    #endregion
    #region Variables (Private)
    private GameObject m_IconParentObj;
    private GameObject m_IconSpriteObj;
    private GameObject m_IconBGSpriteObj;
    private GameObject m_MsgLabelObj;
    private UILabel m_MsgLabel;

    private string m_MsgText;
    /// <summary>
    /// Set in LateLoadPopup; until then, Message only stores the text instead of touching the
    /// label.
    /// </summary>
    private bool m_LoadPopupComplete;
    /// <summary>
    /// Raised by ClosePopup and cleared once HidePopup starts, so the hide is triggered only once.
    /// </summary>
    private bool m_CheckClosePopup;
    #endregion
    #region Constructors
    public LoadingPopup()
    {
        m_MsgText = string.Empty;
        m_LoadPopupComplete = false;
        m_CheckClosePopup = false;
    }
    #endregion
    #region Methods (Public)
    public override void LoadPopup()
    {
        base.LoadPopup();
    }

    public override void LateLoadPopup()
    {
        m_LoadPopupComplete = true;
        Message = m_MsgText;
        
        base.LateLoadPopup();
    }

    public override void UpdatePopup()
    {
        base.UpdatePopup();

        UpdateIconAnim();

        if (m_CheckClosePopup == true)
        {
            UpdateCheckClosePopup();
        }
    }

    public override void DestroyPopup()
    {
        base.DestroyPopup();
    }

    public override void ClosePopup()
    {
        GL.Inst.PopupMgr.ClosePopup(this);
        m_CheckClosePopup = true;
    }

    // Special Popup
    public override bool CanEscapePopup()
    {
        return false;
    }
    #endregion
    #region Properties
    public string Message
    {
        set
        {
            m_MsgText = value;

            if (m_LoadPopupComplete == true)
            {
                m_MsgLabel.text = m_MsgText;
            }
        }
    }
    #endregion
    #region Methods (Protected)
    protected override void FindGameObjects()
    {
        // Root
        m_PopupRootObj = Object.Instantiate(Resources.Load("Prefabs/Popup/LoadingPopup")) as GameObject;
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform; ;

        // Popup Panel
        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;

        // Popup Icon
        m_IconParentObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/Sprites").gameObject;
        m_IconSpriteObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/Sprites/IconSprite").gameObject;
        m_IconBGSpriteObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/Sprites/IconBGSprite").gameObject;

        // Popup Message
        m_MsgLabelObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/LabelOffset/MsgLabel").gameObject;
        m_MsgLabel = m_MsgLabelObj.GetComponent<UILabel>();

        base.FindGameObjects();
    }

    protected override void InitScripts()
    {
        base.InitScripts();
    }

    protected override void OnBGClick()
    {
        // OnBGClick 특수 처리
    }

    /// <summary>
    /// Runs the base alpha fade first, then scales the icon group.
    /// </summary>
    protected override void DoShowing(float elapsedTime)
    {
        base.DoShowing(elapsedTime);

        // If the duration is zero or less, progress jumps to 1. The icon springs up from 0.7
        // scale.
        float progress = m_ShowDuration <= 0.0f ? 1.0f : elapsedTime / m_ShowDuration;
        float iconScaleVal = MathUtil.SpringProgress(progress, POPUP_SCALE_FROM, ICON_ANIM_VELOCITY);
        IconScale(iconScaleVal);
    }

    protected override void DoHiding(float elapsedTime)
    {
        base.DoHiding(elapsedTime);

        float progress = m_HideDuration <= 0.0f ? 1.0f : elapsedTime / m_HideDuration;
        // Reuses ICON_ANIM_VELOCITY, negated, as the hide curve's third argument, so changing that
        // constant changes both the spin speed and this shrink.
        float iconScaleVal = MathUtil.QuinticIn(progress, 1.0f, -ICON_ANIM_VELOCITY);
        IconScale(iconScaleVal);
    }
    #endregion
    #region Methods (Private)
    /// <summary>
    /// Sets only X and Y; the Z scale is kept.
    /// </summary>
    private void IconScale(float scaleValue)
    {
        Vector3 scale = m_IconParentObj.transform.localScale;

        scale.x = scaleValue;
        scale.y = scaleValue;

        m_IconParentObj.transform.localScale = scale;
    }

    private void UpdateIconAnim()
    {
        Vector3 iconRotation = m_IconSpriteObj.transform.localEulerAngles;
        // Angles decrease by velocity times 360 degrees per second, so 0.3 gives 108 degrees a
        // second. The background's velocity is -1.7, so its angle rises 612 degrees a second and
        // it spins the other way.
        iconRotation.z -= ICON_ANIM_VELOCITY * 360.0f * Time.deltaTime;
        m_IconSpriteObj.transform.localEulerAngles = iconRotation;

        Vector3 iconBGRotation = m_IconBGSpriteObj.transform.localEulerAngles;
        iconBGRotation.z -= ICONBG_ANIM_VELOCITY * 360.0f * Time.deltaTime;
        m_IconBGSpriteObj.transform.localEulerAngles = iconBGRotation;
    }

    private void UpdateCheckClosePopup()
    {
        // While the state is still None, the check simply repeats on the next frame.
        if (m_PopupState != PopupState.None)
        {
            m_CheckClosePopup = false;
            HidePopup();
        }
    }
    #endregion
}
