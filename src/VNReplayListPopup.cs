/*
 * Tabbed popup listing visual novels for replay. It builds its UI from the QuestListPopup prefab,
 * attaches a VNReplayListPopupContentsUI and maps each VNReplayListType to a frame tab index. The
 * ActiveTab setter pushes the selection to the frame, the contents UI and the tip text, but only
 * once loading is complete. The test server gets two tabs, any other server one.
 */
using UnityEngine;
using System.Collections.Generic;
using static GLEnum;

/// <summary>
/// 비주얼 노벨 재생목록 팝업
/// </summary>
public class VNReplayListPopup : TabbedFramePopupBase
{
    private GameObject					m_ContentsUIObj;		//! 컨텐츠 UI 객체
    private VNReplayListPopupContentsUI	m_ContentsUI;           //! 컨텐츠 UI

    /// <summary>
    /// Starts as None; a tab set before loading completes is only stored, then applied in
    /// SetCommonFrameUIData.
    /// </summary>
    private VNReplayListType				m_ActivatedTab;			//! 활성화된 탭

    private Dictionary<VNReplayListType, int>	m_TabIndexDict;		//! 탭 인덱스 정보

    public VNReplayListPopup()
    {
        m_ActivatedTab = VNReplayListType.None;
        m_TabIndexDict = new Dictionary<VNReplayListType, int>();
    }

    //! 활성화된 탭
    public VNReplayListType ActiveTab { get { return m_ActivatedTab; } set { m_ActivatedTab = value; if (m_LoadPopupComplete) { int index = 0; m_TabIndexDict.TryGetValue(m_ActivatedTab, out index); m_CommonFrameUI.ActiveTab = index; m_ContentsUI.ActiveTab = m_ActivatedTab; m_CommonFrameUI.Tip = GL.Inst.LocalStringMgr.GetPopupTipString(PopupType.VNReplayListPopup, (int)m_ActivatedTab); } } }

    //! 팝업 불럭님 시
    public override void LoadPopup()
    {
        base.LoadPopup();
    }

    //! 팝업 늦게 불럭님 시
    public override void LateLoadPopup()
    {
        base.LateLoadPopup();
    }

    //! 팝업 파괴시
    public override void DestroyPopup()
    {
        base.DestroyPopup();
    }

    //! 게임오브젝트 찾기
    protected override void FindGameObjects()
    {
        // 모델 불러옴
        m_PopupRootObj = GameObject.Instantiate(Resources.Load("Prefabs/Popup/QuestListPopup")) as GameObject;
        // The popup root is placed under the game UI root before its panel and contents are looked
        // up.
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

        // 팝업 UI
        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;
        m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

        base.FindGameObjects();
    }

    //! 스크립트 초기화
    protected override void InitScripts()
    {
        m_ContentsUI = m_ContentsUIObj.AddComponent<VNReplayListPopupContentsUI>();
        m_ContentsUI.m_QuestPopup = this;
        // The contents UI gets its back references before base.InitScripts runs.
        m_ContentsUI.m_QuestPopupPanel = m_PopupPanel;

        base.InitScripts();
    }

    //! 공통 프레임 UI 초기화
    protected override void SetCommonFrameUIData()
    {
        m_CommonFrameUI.Title = "STORY";
        m_CommonFrameUI.Tip = GL.Inst.LocalStringMgr.GetPopupTipString(PopupType.VNReplayListPopup, 0);

        // Two tabs on the test server, one otherwise.
        int maxTabCount = GL.Inst.IsTestServer ? 2 : 1;
        string[] tabTitles = new string[maxTabCount];

        for (int i = 0; i < maxTabCount; i++)
        {
            tabTitles[i] = GL.Inst.LocalStringMgr.GetPopupTabTitle(PopupType.VNReplayListPopup, i);
            // Tab i maps to the enum value with the same number; Add throws on a duplicate key, so
            // this must run only once per popup instance.
            m_TabIndexDict.Add((VNReplayListType)(i), i);
        }

        m_CommonFrameUI.TabTitles = tabTitles;

        // Applies a tab chosen before the popup finished loading.
        if (m_ActivatedTab != VNReplayListType.None)
        {
            ActiveTab = m_ActivatedTab;
        }
    }

    //! 탭 버튼 클릭
    protected override void OnTabBtnClick(int index)
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        // Reverse lookup from frame index to tab type; with no match the active tab stays
        // unchanged.
        foreach (var paramKey in m_TabIndexDict.Keys)
        {
            if (m_TabIndexDict[paramKey] == index)
            {
                ActiveTab = paramKey;
                break;
            }
        }
    }

    //! 닫기 버튼 클릭
    protected override void OnCloseBtnClick()
    {
        // The top banner is shown again before the popup closes.
        GL.Inst.GoogleADMgr.ShowTopBanner(null, null);

		base.OnCloseBtnClick();
    }
}
