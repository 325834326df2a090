/*
 * Adds a shared tabbed frame with a shift offset to a movable popup. FindGameObjects creates the
 * frame under the derived popup's panel, and InitScripts attaches its script and routes tab and
 * close clicks to virtual handlers. LateLoadPopup calls SetCommonFrameUIData before the base step,
 * and tip and new-mark calls are forwarded to the frame.
 */
using UnityEngine;

public class ShiftTabbedFramePopupBase : MovablePopupBase
{
    #region variables
    protected GameObject m_CommonFrameUIObj;
    protected PopupCommonShiftTabbedFrameUI m_CommonFrameUI;

    protected bool m_LoadPopupComplete;

    /// <summary>
    /// Copied into the frame in InitScripts. As a float it is passed by value, so changes made
    /// after that do not reach the frame.
    /// </summary>
    protected float m_TabShiftOffset;
    #endregion

    #region constructor
    public ShiftTabbedFramePopupBase()
        : base()
    {
        m_LoadPopupComplete = false;
        m_TabShiftOffset = 0f;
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

	#region MARK
	public bool ActiveTip
	{
		set
		{
			// m_CommonFrameUI is assigned in InitScripts, so calling this or ActivateNewMark
			// earlier throws a NullReferenceException.
			m_CommonFrameUI.ActiveTip = value;
		}
	}

	public float TabShiftOffset
	{
		get
		{
			return m_TabShiftOffset;
		}
	}
	#endregion
    #endregion

	#region MARK
	public void ActivateNewMark(int tabIndex, bool active)
	{
		m_CommonFrameUI.ActivateNewMark(tabIndex, active);
	}
	#endregion

    protected override void FindGameObjects()
    {
        // Derived FindGameObjects must create m_PopupPanelObj before calling this.
        if (m_PopupPanelObj == null)
        {
            GL.Inst.DebugLogWarning("ShiftTabbedFramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
            return;
        }

        m_CommonFrameUIObj = Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonShiftTabbedFrameUI")) as GameObject;
        m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
        // Local z of 0 keeps the frame on the panel's own plane.
        SetObjectZPos(m_CommonFrameUIObj, 0f);

        base.FindGameObjects();
    }

    protected override void InitScripts()
    {
        // Must run after FindGameObjects, which creates the frame object this attaches to.
        m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonShiftTabbedFrameUI>();
        m_CommonFrameUI.m_TabBtnClickCallBack = OnTabBtnClick;
        m_CommonFrameUI.m_CloseBtnClickCallBack = OnCloseBtnClick;
        m_CommonFrameUI.m_TabShiftOffset = m_TabShiftOffset;

        base.InitScripts();
    }

    protected virtual void SetCommonFrameUIData()
    {

    }

    protected virtual void OnTabBtnClick(int tabIndex)
    {

    }

    protected virtual void OnCloseBtnClick()
    {
        // The close button plays the click sound and then hides the popup.
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        HidePopup();
    }
}
