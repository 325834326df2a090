using UnityEngine;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class QuestListPopup : TabbedFramePopupBase
{
	private GameObject m_ContentsUIObj;
	private QuestListPopupContentsUI m_ContentsUI;

	private GLEnum.QuestListType m_ActivatedTab;
	private Dictionary<GLEnum.QuestListType, int> m_TabIndexDict;

	private UserInfoData m_UserInfoData;

	public QuestListPopup()
	{
		m_ActivatedTab = GLEnum.QuestListType.None;
		m_TabIndexDict = new Dictionary<GLEnum.QuestListType, int>();
		m_UserInfoData = DM.Inst.UserInfoData;
	}

	public override void LoadPopup()
	{
		base.LoadPopup();
	}

	public override void LateLoadPopup()
	{
		m_UserInfoData.UserQuestListUpdatedCallBack += m_ContentsUI.RefreshQuestListItem;
		m_UserInfoData.UserQuestDataUpdatedCallBack += m_ContentsUI.UpdateItemUIStates;

		m_ContentsUI.SetNewMarkUpdateRewardMark();

		base.LateLoadPopup();
	}

	public override void DestroyPopup()
	{
		m_UserInfoData.UserQuestListUpdatedCallBack -= m_ContentsUI.RefreshQuestListItem;
		m_UserInfoData.UserQuestDataUpdatedCallBack -= m_ContentsUI.UpdateItemUIStates;

		base.DestroyPopup();
	}

	public GLEnum.QuestListType ActiveTab
	{
		get { return m_ActivatedTab; }	
		set
		{
			m_ActivatedTab = value;
			if(m_LoadPopupComplete)
			{
				int index = 0;
				m_TabIndexDict.TryGetValue(m_ActivatedTab, out index);
				m_CommonFrameUI.ActiveTab = index;
				m_ContentsUI.ActiveTab = m_ActivatedTab;

				m_CommonFrameUI.Tip = GL.Inst.LocalStringMgr.GetPopupTipString(GLEnum.PopupType.QuestListPopup, (int)m_ActivatedTab);

				m_CommonFrameUI.TipSpace = m_ActivatedTab == GLEnum.QuestListType.Daily ? 190f : 0f;
			}
		}
	}

	protected override void FindGameObjects()
	{
		m_PopupRootObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/QuestListPopup")) as GameObject;
		m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

		m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;

		m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

		base.FindGameObjects();
	}

	protected override void InitScripts()
	{
		m_ContentsUI = m_ContentsUIObj.AddComponent<QuestListPopupContentsUI>();
		m_ContentsUI.m_QuestPopup = this;
		m_ContentsUI.m_QuestPopupPanel = m_PopupPanel;
		m_ContentsUI.m_UserInfoData = m_UserInfoData;

		base.InitScripts();
	}

	protected override void SetCommonFrameUIData()
	{
		m_CommonFrameUI.Title = GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.QuestListPopup);
		m_CommonFrameUI.Tip = GL.Inst.LocalStringMgr.GetPopupTipString(GLEnum.PopupType.QuestListPopup, 0);
		m_CommonFrameUI.TipSpace = 70f;

		int tabCount = (int)GLEnum.QuestListType.Count;
		string[] tabTitles = new string[tabCount];
		for (int i = 0; i < tabCount; ++i)
		{
			tabTitles[i] = GL.Inst.LocalStringMgr.GetPopupTabTitle(GLEnum.PopupType.QuestListPopup, i);
			m_TabIndexDict.Add((GLEnum.QuestListType)i, i);
		}
		m_CommonFrameUI.TabTitles = tabTitles;

		if (m_ActivatedTab != GLEnum.QuestListType.None) ActiveTab = m_ActivatedTab;
	}

	protected override void OnTabBtnClick(int index)
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		foreach(GLEnum.QuestListType listType in m_TabIndexDict.Keys)
		{
			if(m_TabIndexDict[listType] == index)
			{
				ActiveTab = listType;
				break;
			}
		}
	}
}
