/*
 * Frames a scalable popup with the mini frame prefab, sized 550 by 580 unless a subclass changes
 * the size in InitVariables. FindGameObjects builds the frame under the popup panel. InitScripts
 * passes it the close handler and the size. LateLoadPopup flags loading done and runs
 * SetCommonFrameUIData. ChangePopupSize resizes the frame afterwards.
 */
using UnityEngine;

public class MiniFramePopupBase : ScalablePopupBase
{
	const float DEFAULT_POPUP_WIDTH = 550.0f;
	const float DEFAULT_POPUP_HEIGHT = 580.0f;

	//! Common Frame
	protected GameObject m_CommonFrameUIObj;
	protected PopupCommonMiniFrameUI m_CommonFrameUI;
	protected float m_PopupWidth;
	protected float m_PopupHeight;


	//! Load Value
	protected bool m_LoadPopupComplete;


	public MiniFramePopupBase()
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

		// Set during construction, via the MovablePopupBase constructor, so InitScripts always
		// finds a size to copy. A subclass can replace it after calling base.InitVariables.
		m_PopupWidth = DEFAULT_POPUP_WIDTH;
		m_PopupHeight = DEFAULT_POPUP_HEIGHT;
	}

	protected override void FindGameObjects()
	{
		if (m_PopupPanelObj == null)
		{
			GL.Inst.DebugLogWarning("MiniFramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
			return;
		}

		m_CommonFrameUIObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonMiniFrameUI")) as GameObject;
		m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
		SetObjectZPos(m_CommonFrameUIObj, 0);

		base.FindGameObjects();
	}

	protected override void InitScripts()
	{
		m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonMiniFrameUI>();

		m_CommonFrameUI.m_CloseBtnClickCallBack = OnCloseBtnClick;
		// Initial size only; later resizing goes through ChangePopupSize.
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


	//! Util - Screen Size
	protected virtual void ChangePopupSize(float width, float height)
	{
		// m_CommonFrameUI stays null until InitScripts attaches it, so a resize before LoadPopup
		// does nothing.
		if (m_CommonFrameUI != null)
		{
			m_CommonFrameUI.ChangePopupSize(width, height);
		}
	}
}
