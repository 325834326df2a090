/*
 * Frames a scalable popup with the four-tab mini frame prefab, defaulting to 620 by 580 with no
 * horizontal offset. InitScripts gives the frame a tab callback, the close handler, the size and
 * the offset. Tab clicks arrive in OnTabBtnClick with the tab index. LateLoadPopup flags loading
 * done and calls SetCommonFrameUIData before the base continues. ChangePopupSize forwards later
 * resizes.
 */
using System;
using UnityEngine;

public class MiniTab4FramePopupBase : ScalablePopupBase
{
	const float DEFAULT_POPUP_WIDTH = 620.0f;
	const float DEFAULT_POPUP_HEIGHT = 580.0f;

	//! Common Frame
	protected GameObject m_CommonFrameUIObj;
	protected PopupCommonMiniTab4FrameUI m_CommonFrameUI;
	protected float m_PopupWidth;
	protected float m_PopupHeight;
	protected float m_PopupXOffset;


	//! Load Value
	protected bool m_LoadPopupComplete;


	public MiniTab4FramePopupBase()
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
		// Zero by default. Like the size, it reaches the frame only through the copy in
		// InitScripts.
		m_PopupXOffset = 0.0f;
	}

	protected override void FindGameObjects()
	{
		if (m_PopupPanelObj == null)
		{
			GL.Inst.DebugLogWarning("MiniTabFramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
			return;
		}

		m_CommonFrameUIObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonMiniTab4FrameUI")) as GameObject;
		m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
		SetObjectZPos(m_CommonFrameUIObj, 0);

		base.FindGameObjects();
	}

	protected override void InitScripts()
	{
		m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonMiniTab4FrameUI>();

		// The frame calls this with the clicked tab's index.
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
	/// Empty by default; subclasses override it to react to tab changes.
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
		// A resize before InitScripts has created the frame component is silently skipped.
		if (m_CommonFrameUI != null)
		{
			m_CommonFrameUI.ChangePopupSize(width, height);
		}
	}
}
