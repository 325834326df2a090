/*
 * Wraps a movable popup in the shared main3 frame prefab and hooks its close button to a click
 * sound and HidePopup. The frame is built under the popup panel ahead of the base scan and gets
 * its component in InitScripts. LateLoadPopup sets the loaded flag and calls the empty
 * SetCommonFrameUIData hook before showing.
 */
using UnityEngine;

public class Main3FramePopupBase : MovablePopupBase
{
	//! Common Frame
	protected GameObject m_CommonFrameUIObj;
	protected PopupCommonMain3FrameUI m_CommonFrameUI;


	//! Load Value
	protected bool m_LoadPopupComplete;
	/// <summary>
	/// Writes straight through to the frame component, so setting it before InitScripts
	/// dereferences a null m_CommonFrameUI.
	/// </summary>
	public bool ActiveTip { set { m_CommonFrameUI.ActiveTip = value;} }


	public Main3FramePopupBase()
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
			GL.Inst.DebugLogWarning("Main2FramePopupBase::FindGameObjects() : m_PopupPanelObj is null!");
			return;
		}

		m_CommonFrameUIObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/Common/CommonMain3FrameUI")) as GameObject;
		// Attached before the base scan so the frame's anchored parts move along with the popup
		// body.
		m_CommonFrameUIObj.transform.parent = m_PopupPanelObj.transform;
		SetObjectZPos(m_CommonFrameUIObj, 0);

		base.FindGameObjects();
	}

	protected override void InitScripts()
	{
		m_CommonFrameUI = m_CommonFrameUIObj.AddComponent<PopupCommonMain3FrameUI>();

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
