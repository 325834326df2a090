/*
 * Frames a scalable popup with the tabbed mini frame prefab, defaulting to 550 by 580 with a zero
 * horizontal offset. InitVariables sets those defaults. InitScripts copies them, together with the
 * tab and close callbacks, into the frame component. LateLoadPopup sets the loaded flag and calls
 * SetCommonFrameUIData. ActiveTip and ChangePopupSize reach the frame after that setup.
 */
using System;
using UnityEngine;

public class MiniTabFramePopupBase : ScalablePopupBase
{
	const float DEFAULT_POPUP_WIDTH = 550.0f;
	const float DEFAULT_POPUP_HEIGHT = 580.0f;

	//! Common Frame
	protected GameObject m_CommonFrameUIObj;
	protected PopupCommonMiniTabFrameUI m_CommonFrameUI;
	protected float m_PopupWidth;
	protected float m_PopupHeight;
	protected float m_PopupXOffset;


	//! Load Value
	protected bool m_LoadPopupComplete;
	/// <summary>
	/// Writes to the frame component directly, so it only works once InitScripts has assigned
	/// m_CommonFrameUI.
	/// </summary>
	public bool ActiveTip { set { m_CommonFrameUI.ActiveTip = value; } }


	public MiniTabFramePopupBase()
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
	protected override void InitVariables()
	{
		base.InitVariables();

		m_PopupWidth = DEFAULT_POPUP_WIDTH;
		m_PopupHeight = DEFAULT_POPUP_HEIGHT;
		// Subclasses that call base.InitVariables can replace these values before InitScripts
		// copies them.
		m_PopupXOffset = 0.0f;
	}

	protected override void FindGameObjects()
	{
		if (m_PopupPanelObj == null)
		{
			GL.Inst.DebugLogWarning("MiniTabFramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
			return;
		}

		m_CommonFrameUIObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonMiniTabFrameUI")) as GameObject;
		m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
		SetObjectZPos(m_CommonFrameUIObj, 0);

		base.FindGameObjects();
	}

	protected override void InitScripts()
	{
		m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonMiniTabFrameUI>();

		// Both callbacks are bound before base.InitScripts, so the frame is wired before the
		// background handler is added.
		m_CommonFrameUI.m_TabBtnClickCallBack = OnTabBtnClick;
		m_CommonFrameUI.m_CloseBtnClickCallBack = OnCloseBtnClick;
		m_CommonFrameUI.m_PopupWidth = m_PopupWidth;
		m_CommonFrameUI.m_PopupHeight = m_PopupHeight;
		m_CommonFrameUI.m_PopupXOffset = m_PopupXOffset;

		base.InitScripts();
	}

	protected virtual void SetCommonFrameUIData()
	{
	}

	/// <summary>
	/// Receives the tab index from the frame; it does nothing unless overridden.
	/// </summary>
	protected virtual void OnTabBtnClick(int tabIndex)
	{
	}

	protected virtual void OnCloseBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		HidePopup();
	}


	//! Util - Screen Size
	protected virtual void ChangePopupSize(float width, float height)
	{
		// Null-checked because the frame component exists only after InitScripts.
		if (m_CommonFrameUI != null)
		{
			m_CommonFrameUI.ChangePopupSize(width, height);
		}
	}
}
