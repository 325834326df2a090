/*
 * Places the shared main frame prefab in a movable popup and routes its close button to a click
 * sound followed by HidePopup. FindGameObjects builds the frame before the base scan, and
 * InitScripts attaches its component. LateLoadPopup flags loading done and runs
 * SetCommonFrameUIData before the base starts the show.
 */
using UnityEngine;

public class MainFramePopupBase : MovablePopupBase
{
	//! Common Frame
	protected GameObject m_CommonFrameUIObj;
	protected PopupCommonMainFrameUI m_CommonFrameUI;


	//! Load Value
	protected bool m_LoadPopupComplete;
	/// <summary>
	/// Forwards to the frame component, which exists only after InitScripts; set earlier, it hits a
	/// null reference.
	/// </summary>
	public bool ActiveTip { set { m_CommonFrameUI.ActiveTip = value; } }


	public MainFramePopupBase()
		: base()
	{
		m_LoadPopupComplete = false;
	}


	//! Common Handling ----------------------------------------------
	public override void LoadPopup()
	{
		base.LoadPopup();
	}

	public override void LateLoadPopup()
	{
		m_LoadPopupComplete = true;

		SetCommonFrameUIData();

		base.LateLoadPopup();
	}


	//! Protected Virtual Function ----------------------------------------------
	protected override void FindGameObjects()
	{
		if (m_PopupPanelObj == null)
		{
			GL.Inst.DebugLogWarning("MainFramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
			return;
		}

		m_CommonFrameUIObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonMainFrameUI")) as GameObject;
		// Must come before base.FindGameObjects, whose UIAnchor search only sees objects already
		// under the popup panel.
		m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
		SetObjectZPos(m_CommonFrameUIObj, 0);

		base.FindGameObjects();
	}

	protected override void InitScripts()
	{
		m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonMainFrameUI>();

		m_CommonFrameUI.m_CloseBtnClickCallBack = OnCloseBtnClick;

		base.InitScripts();
	}

	protected virtual void SetCommonFrameUIData()
	{
	}

	protected virtual void OnCloseBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		HidePopup();
	}
}
