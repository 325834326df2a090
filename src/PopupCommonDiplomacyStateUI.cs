/*
 * Base class for a diplomacy-state screen. It finds a state panel and a history button, routes
 * button clicks to OnHistoryClick on this object, labels the button with a localized string and
 * shifts the panel sideways. All steps are virtual and none is called here, so a subclass decides
 * when they run; FindGameObjects must come first because the other steps use the fields it sets.
 */
using UnityEngine;

public class PopupCommonDiplomacyStateUI : MonoBehaviour
{
	protected GameObject m_DiplomacyStateUIObj;
	protected GameObject m_DiplomacyHistoryBtnObj;
	private GameObject m_DiplomacyHistoryLabelObj;
	
	private UILabel m_DiplomacyHistoryLabel;
	
	/************************************************************************
	 * Protected Functions
	 ************************************************************************/
	// 게임 오브젝트 찾기
	protected virtual void FindGameObjects()
	{
		m_DiplomacyStateUIObj = transform.Find ("Anchor_TL/Offset/DiplomacyStateUI").gameObject;
		m_DiplomacyHistoryBtnObj = transform.Find ("Anchor_TR/Offset/HistoryBtn").gameObject;
		m_DiplomacyHistoryLabelObj = m_DiplomacyHistoryBtnObj.transform.Find ("LabelOffset/BtnLabel").gameObject;
		m_DiplomacyHistoryLabel = m_DiplomacyHistoryLabelObj.GetComponent<UILabel> ();
	}
	
	// 스크립트 초기화
	protected virtual void InitScripts()
	{
		GL.Inst.InstallButtonMsg (m_DiplomacyHistoryBtnObj, gameObject, "OnHistoryClick");
	}
	
	// 설정된 UI 정보로 적용
	protected virtual void SetUIData()
	{
		m_DiplomacyHistoryLabel.text = GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.GuildHistory );
	}
	
	// 늘이기
	protected virtual void DoStretch()
	{
		// Example: with a UI camera 1280 wide, the state panel is placed at x = 640 under its
		// top-left anchor.
		float halfScreenWidth = GL.Inst.UICameraScreenSize.x / 2;
		
		Vector2 uiPos = m_DiplomacyStateUIObj.transform.localPosition;
		uiPos.x = halfScreenWidth;
		m_DiplomacyStateUIObj.transform.localPosition = uiPos;
	}
}
