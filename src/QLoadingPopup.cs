/*
 * Shows a loading popup whose spinner icons stay hidden until a delay has passed, then spin each
 * frame until the popup closes. By default the delay is counted in real time (m_IgnoreTimeScale);
 * otherwise it uses scaled time. The delay includes the base background fade delay. The message
 * text is held until LateLoadPopup. Closing goes through ClosePopup, which registers the close
 * with the popup manager; UpdatePopup then waits until the state leaves None before hiding.
 */
using UnityEngine;

public class QLoadingPopup : QuickPopupBase
{
    #region variables
    private float m_delayTime;
    #endregion

    #region const variables
    private const float DEFAULT_LOADIND_DELAY = 1f;
    private const float ICON_ANIM_VELOCITY = 0.3f;
    private const float ICONBG_ANIM_VELOCITY = -1.7f;
    #endregion

    #region objects
    private GameObject m_IconSpriteObj;
    private GameObject m_IconBGSpriteObj;
    private GameObject m_MsgLabelObj;

    private UILabel m_MsgLabel;
    private string m_MsgText;
    #endregion

    #region flow variables
    private bool m_LoadPopupComplete;
    private bool m_CheckClosePopup;

    // 일시정지에 의한 TimeScale과 연관이 없는 로딩 씬을 위해
    protected bool m_IgnoreTimeScale;
    #endregion

    #region time
    private RealTimeDeltaCalc m_RealTimeDelta;

    private float m_AnimDeltaTime;
    private bool m_IsShowIcon;
    #endregion

    #region constructor
    /// <summary>
    /// The base constructor has already run InitVariables, so the background delay is 1 here and
    /// the default delay is 1 + 1 = 2 seconds.
    /// </summary>
    public QLoadingPopup()
    {
        m_delayTime = DEFAULT_LOADIND_DELAY + m_PopupBGPlaneAlphaAnimationDelay;

        m_IgnoreTimeScale = true;
        m_RealTimeDelta = new RealTimeDeltaCalc();

        m_AnimDeltaTime = 0f;
        m_IsShowIcon = false;

        m_MsgText = string.Empty;   //값만 셋팅해둔다. 나중에 적용됨.
        m_LoadPopupComplete = false;

        m_CheckClosePopup = false;
    }
    #endregion

    #region properties
    /// <summary>
    /// Write-only. Values below 1 are raised to 1, and then the background fade delay is added, so
    /// with the default fade delay 0.5 gives 2 and 3 gives 4.
    /// </summary>
    public float DelayTime
    {
        set
        {
            m_delayTime = value < DEFAULT_LOADIND_DELAY ? DEFAULT_LOADIND_DELAY : value;
            m_delayTime += m_PopupBGPlaneAlphaAnimationDelay;
        }
    }
    #endregion

    #region override function
    //LoadPopup부터 순차적으로 호출(이 Popup에 대해서만)
    public override void LoadPopup()
    {
        base.LoadPopup();
    }
    public override void LateLoadPopup()
    {
        // Set before the held text is applied, so the Message setter writes it to the label that
        // FindGameObjects has already found.
        m_LoadPopupComplete = true;
        this.Message = m_MsgText;

        base.LateLoadPopup();
    }

    public override void UpdatePopup()
    {
        base.UpdatePopup();

        if (!m_IsShowIcon)
        {
            // The icons appear on the first frame where the accumulated time strictly exceeds the
            // delay. Once they are shown, this counter stops growing.
            m_AnimDeltaTime += (m_IgnoreTimeScale) ? m_RealTimeDelta.UpdateRealTimeDelta() : Time.deltaTime;

            if (m_delayTime < m_AnimDeltaTime)
            {
                m_IconSpriteObj.SetActive(true);
                m_IconBGSpriteObj.SetActive(true);

                m_IsShowIcon = true;
            }
        }
        else
        {
            UpdateIconAnim();
        }

        if (m_CheckClosePopup)
        {
            UpdateCheckClosePopup();
        }
    }

    public override void DestroyPopup()
    {
        base.DestroyPopup();
    }

    /// <summary>
    /// Registers the close with the manager and leaves HidePopup to UpdateCheckClosePopup instead
    /// of hiding at once.
    /// </summary>
    public override void ClosePopup()
    {
        GL.Inst.PopupMgr.ClosePopup(this);
        m_CheckClosePopup = true;
    }

    public override bool CanEscapePopup()
    {
        return false; // 2014-07-11 ClosePopup()을 사용하기 위해 Escape를 막는다.
    }
    #endregion

    public string Message
    {
        set
        {
            // Before LateLoadPopup the text is only stored, and LateLoadPopup later pushes it to
            // the label.
            m_MsgText = value;
            if (m_LoadPopupComplete)
            {
                m_MsgLabel.text = m_MsgText;
            }
        }
    }

    protected override void FindGameObjects()
    {
        // Root and panel must be assigned before base.FindGameObjects, which logs a warning and
        // returns early if either is null.
        m_PopupRootObj = Object.Instantiate(Resources.Load("Prefabs/Popup/QLoadingPopup")) as GameObject;
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;
        m_IconSpriteObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/Sprites/IconSprite").gameObject;
        m_IconBGSpriteObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/Sprites/IconBGSprite").gameObject;
        m_MsgLabelObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/LabelOffset/MsgLabel").gameObject;
        
        m_MsgLabel = m_MsgLabelObj.GetComponent<UILabel>();

        base.FindGameObjects();

        // Hidden after the base setup; UpdatePopup turns them on once the delay has passed.
        m_IconSpriteObj.SetActive(false);
        m_IconBGSpriteObj.SetActive(false);
    }

    protected override void InitScripts()
    {
        base.InitScripts();
    }

    /// <summary>
    /// Left empty so that a background click does not close the loading popup.
    /// </summary>
    protected override void OnBGClick()
    {
    }

    private void UpdateIconAnim()
    {
        // spinner anim
        Vector3 iconSpriteAngle = m_IconSpriteObj.transform.localEulerAngles;
        // 0.3 turns per second is 108 degrees per second with z decreasing. The background's -1.7
        // gives 612 degrees per second in the other direction. Both use Time.deltaTime, so the
        // spin follows the time scale even when the delay does not.
        iconSpriteAngle.z -= ICON_ANIM_VELOCITY * 360f * Time.deltaTime;
        m_IconSpriteObj.transform.localEulerAngles = iconSpriteAngle;

        Vector3 iconBGSpriteAngle = m_IconBGSpriteObj.transform.localEulerAngles;
        iconBGSpriteAngle.z -= ICONBG_ANIM_VELOCITY * 360f * Time.deltaTime;
        m_IconBGSpriteObj.transform.localEulerAngles = iconBGSpriteAngle;
    }

    // 로딩 팝업이 ClosePopup을 사용하여 PopupState를 바꾼 이후 호출되는 함수
    private void UpdateCheckClosePopup()
    {
        // The state is None from SetPopupInitPos until ShowPopup in LateLoadPopup sets it to
        // Shown, so a close requested earlier waits until the popup has been shown. The flag is
        // cleared first so HidePopup runs once from here.
        if (m_PopupState != PopupState.None)
        {
            m_CheckClosePopup = false;
            HidePopup();
        }
    }
}
