/*
 * Frames a scalable popup with the mini2 frame prefab at a default size of 550 by 585.
 * InitVariables stores the size. InitScripts hands that size and the close handler to the frame
 * component. LateLoadPopup flags loading done and calls the SetCommonFrameUIData hook before the
 * base continues.
 */
using System;
using UnityEngine;

public class Mini2FramePopupBase : ScalablePopupBase
{
	const float DEFAULT_POPUP_WIDTH = 550.0f;
	const float DEFAULT_POPUP_HEIGHT = 585.0f;

	//! Common Frame
	protected GameObject m_CommonFrameUIObj;
	protected PopupCommonMini2FrameUI m_CommonFrameUI;
	protected float m_PopupWidth;
	protected float m_PopupHeight;


	//! Load Value
	protected bool m_LoadPopupComplete;


	public Mini2FramePopupBase()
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

		// This runs from the MovablePopupBase constructor. An override that calls
		// base.InitVariables and then changes these fields sets the size the frame gets, because
		// InitScripts copies the fields only later, during LoadPopup.
		m_PopupWidth = DEFAULT_POPUP_WIDTH;
		m_PopupHeight = DEFAULT_POPUP_HEIGHT;
	}

	protected override void FindGameObjects()
	{
		if (m_PopupPanelObj == null)
		{
			GL.Inst.DebugLogWarning("Mini2FramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
			return;
		}

		m_CommonFrameUIObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonMini2FrameUI")) as GameObject;
		m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
		SetObjectZPos(m_CommonFrameUIObj, 0);

		base.FindGameObjects();
	}

	protected override void InitScripts()
	{
		m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonMini2FrameUI>();

		m_CommonFrameUI.m_CloseBtnClickCallBack = OnCloseBtnClick;
		// Copied once here, so changing m_PopupWidth or m_PopupHeight after LoadPopup no longer
		// reaches the frame.
		m_CommonFrameUI.m_PopupWidth = m_PopupWidth;
		m_CommonFrameUI.m_PopupHeight = m_PopupHeight;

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
