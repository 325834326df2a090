/*
 * Adds a shared main-style frame prefab to a movable popup and sends its close button to a click
 * sound plus HidePopup. The frame goes under the popup panel before the base object scan runs.
 * InitScripts then attaches the frame component. LateLoadPopup marks loading as done and calls the
 * SetCommonFrameUIData hook before the show animation starts.
 */
using UnityEngine;

public class Main2FramePopupBase : MovablePopupBase
{
	//! Common Frame
	protected GameObject m_CommonFrameUIObj;
	protected PopupCommonMain2FrameUI m_CommonFrameUI;


	//! Load Value
	protected bool m_LoadPopupComplete;

	//! Property of Common Frame
	public bool ActiveTip { set { m_CommonFrameUI.ActiveTip = value;} }


	public Main2FramePopupBase()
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

		// Runs after the flag is set and before base.LateLoadPopup starts the slide-in, so
		// subclasses can fill the frame first.
		SetCommonFrameUIData();

		base.LateLoadPopup();
	}


	//! Protected Virtual Function ----------------------------------------------
	protected override void FindGameObjects()
	{
		if (m_PopupPanelObj == null)
		{
			GL.Inst.DebugLogWarning("Main2FramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
			return;
		}

		m_CommonFrameUIObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonMain2FrameUI")) as GameObject;
		// Parenting before base.FindGameObjects lets the base anchor scan include any UIAnchor in
		// the frame, so its Offset child slides with the popup.
		m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
		SetObjectZPos(m_CommonFrameUIObj, 0);

		base.FindGameObjects();
	}

	protected override void InitScripts()
	{
		m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonMain2FrameUI>();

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
