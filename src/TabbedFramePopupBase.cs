/*
 * Adds a shared tabbed frame to a movable popup. FindGameObjects creates the frame under the
 * derived popup's panel, and InitScripts attaches its script and routes tab and close clicks to
 * virtual handlers. LateLoadPopup calls SetCommonFrameUIData before the base step, and tip and
 * new-mark calls are forwarded to the frame.
 */
using UnityEngine;

public class TabbedFramePopupBase : MovablePopupBase
{
    #region variables
    protected GameObject m_CommonFrameUIObj;
    protected PopupCommonTabbedFrameUI2 m_CommonFrameUI;

    protected bool m_LoadPopupComplete;
    #endregion

    #region constructor
    public TabbedFramePopupBase()
        : base()
    {
        m_LoadPopupComplete = false;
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
			// m_CommonFrameUI is assigned in InitScripts, so this and the new-mark calls throw a
			// NullReferenceException if used earlier.
			m_CommonFrameUI.ActiveTip = value;
		}
	}
	#endregion

    #endregion

	#region MARK
	public void ActivateNewMark(int tabIndex, bool active)
	{
		m_CommonFrameUI.ActivateNewMark(tabIndex, active);
	}

	public UISprite GetActivateNewMarkSprite(int tabIndex)
	{
		// Returns whatever sprite the frame holds for that tab index; the index range is the
		// frame's to check.
		return m_CommonFrameUI.GetActivateNewMarkSprite(tabIndex);
	}
	#endregion

    protected override void FindGameObjects()
    {
        // Derived FindGameObjects must create m_PopupPanelObj before calling this.
        if (m_PopupPanelObj == null)
        {
            GL.Inst.DebugLogWarning("TabbedFramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
            return;
        }

        m_CommonFrameUIObj = Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonTabbedFrameUI2")) as GameObject;
        m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
        SetObjectZPos(m_CommonFrameUIObj, 0f);

        base.FindGameObjects();
    }

    protected override void InitScripts()
    {
        // Must run after FindGameObjects, which creates the frame object this attaches to.
        m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonTabbedFrameUI2>();
        m_CommonFrameUI.m_TabBtnClickCallBack = OnTabBtnClick;
        m_CommonFrameUI.m_CloseBtnClickCallBack = OnCloseBtnClick;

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
