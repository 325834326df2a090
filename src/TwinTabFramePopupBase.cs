/*
 * Builds a scaling popup with a shared two-tab frame. In InitScripts, the left and right tab
 * sizes, the gap and two lists of tab objects are handed to the frame script, and left, right and
 * close clicks are routed to virtual handlers. The defaults come from InitVariables, which the
 * base constructor calls before this constructor's body runs. LateLoadPopup fills frame data
 * through SetCommonFrameUIData before the base step.
 */
using UnityEngine;
using System.Collections.Generic;

public class TwinTabFramePopupBase : ScalablePopupBase
{
    #region define values
    /// <summary>
    /// Default sizes are 440 x 580 on the left and 480 x 580 on the right, with 5 between them.
    /// </summary>
    const float DEFAULT_LEFT_TAB_WIDTH = 440f;
    const float DEFAULT_LEFT_TAB_HEIGHT = 580f;
    const float DEFAULT_RIGHT_TAB_WIDTH = 480f;
    const float DEFAULT_RIGHT_TAB_HEIGHT = 580f;
    const float DEFAULT_TAB_GAP = 5f;
    #endregion

    #region variables
    protected GameObject m_CommonFrameUIObj;
    protected PopupCommonTwinTabFrameUI m_CommonFrameUI;

    protected float m_LeftTabWidth;
    protected float m_LeftTabHeight;
    protected float m_RightTabWidth;
    protected float m_RightTabHeight;
    protected float m_TabGap;

    protected bool m_LoadPopupComplete;

    protected List<GameObject> m_LeftTabObjs;
    protected List<GameObject> m_RightTabObjs;
    #endregion

    #region constructor
    public TwinTabFramePopupBase()
        : base()
    {
        m_LoadPopupComplete = false;
        // Created in the constructor body, which runs after InitVariables, so the lists exist
        // before InitScripts hands them over.
        m_LeftTabObjs = new List<GameObject>();
        m_RightTabObjs = new List<GameObject>();
    }
    #endregion

    #region override function
    public override void LoadPopup()
    {
        base.LoadPopup();
    }

    public override void LateLoadPopup()
    {
        m_LoadPopupComplete = true;

        // Runs before the base LateLoadPopup so that derived classes fill the frame data first.
        SetCommonFrameUIData();
        base.LateLoadPopup();
    }

    /// <summary>
    /// Called from the base constructor; a subclass can override it to set other sizes before
    /// InitScripts copies them.
    /// </summary>
    protected override void InitVariables()
    {
        base.InitVariables();
        m_LeftTabWidth = DEFAULT_LEFT_TAB_WIDTH;
        m_LeftTabHeight = DEFAULT_LEFT_TAB_HEIGHT;
        m_RightTabWidth = DEFAULT_RIGHT_TAB_WIDTH;
        m_RightTabHeight = DEFAULT_RIGHT_TAB_HEIGHT;
        m_TabGap = DEFAULT_TAB_GAP;
    }
    #endregion

    protected override void FindGameObjects()
    {
        if (m_PopupPanelObj == null)
        {
            // Derived FindGameObjects must create m_PopupPanelObj before calling this.
            GL.Inst.DebugLogWarning("MiniTabFramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
            return;
        }

        m_CommonFrameUIObj = Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonTwinTabFrameUI")) as GameObject;
        m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
        SetObjectZPos(m_CommonFrameUIObj, 0f);

        base.FindGameObjects();
    }

    protected override void InitScripts()
    {
        // Must run after FindGameObjects, which creates the frame object this attaches to.
        m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonTwinTabFrameUI>();
        m_CommonFrameUI.m_LeftTabBtnClickCallBack = OnLeftTabBtnClick;
        m_CommonFrameUI.m_RightTabBtnClickCallBack = OnRightTabBtnClick;
        m_CommonFrameUI.m_CloseBtnClickCallBack = OnCloseBtnClick;

        // The sizes are floats copied at this point, so later field changes do not reach the
        // frame.
        m_CommonFrameUI.m_LeftTabWidth = m_LeftTabWidth;
        m_CommonFrameUI.m_LeftTabHeight = m_LeftTabHeight;
        m_CommonFrameUI.m_RightTabWidth = m_RightTabWidth;
        m_CommonFrameUI.m_RightTabHeight = m_RightTabHeight;
        m_CommonFrameUI.m_TabGap = m_TabGap;
        // The lists are shared by reference, so tab objects added to them later are visible to the
        // frame.
        m_CommonFrameUI.m_LeftTabObjs = m_LeftTabObjs;
        m_CommonFrameUI.m_RightTabObjs = m_RightTabObjs;

        base.InitScripts();
    }

    protected virtual void SetCommonFrameUIData()
    {

    }

    protected virtual void OnLeftTabBtnClick(int tabIndex)
    {
    }

    protected virtual void OnRightTabBtnClick(int tabIndex)
    {
    }

    protected virtual void OnCloseBtnClick()
    {
        // The close button plays the click sound and then runs HidePopup.
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        HidePopup();
    }
}
