/*
 * Shows one visual novel entry in a recycled list: a profile sprite, a description title and the
 * start scene's first content line, plus an OK button. When the bound data has no scene data yet,
 * GetSceneData loads it and the load callback calls SetUIData again. SetUIData writes nothing
 * until scene data exists, so an item can briefly show its previous texts. A static queue shared
 * by every instance lets only one scene-data load run at a time. Clicking OK or the profile sprite
 * sets the current visual novel, clears its log data and launches the visual novel scene.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using static GLEnum;

/// <summary>
/// 비주얼 노벨 아이템 UI
/// </summary>
[AddComponentMenu("Project/Popup/VNReplayListPopup/VNItemUI")]
public class VNItemUI : PopupCommonItemUIBase, IRecyclerView
{
    public VNReplayListPopupContentsUI  m_ContentsUI;               //! 컨텐츠 UI
    public UserQuestData                m_UserQuestData;            //! 사용자 퀘스트 데이터
    public VisualNovelData              m_VisualNovelData;          //! 비주얼 노벨 데이터

    /// <summary>
    /// Shared by all items as a one-at-a-time gate: it holds a single null marker while a
    /// scene-data load is in flight and is emptied by that load's callback.
    /// </summary>
    private static Queue m_SeqReqQueue = new Queue();

    private GameObject          m_ProfileSpriteObj;         //! 프로필 스프라이트 객체
    private GameObject          m_DescUIObj;                //! 설명 UI 객체
    private GameObject          m_DescTitleLabelObj;        //! 설명 타이틀 라벨 객체
    private GameObject          m_DescLabelObj;             //! 설명 라벨 객체
    private GameObject          m_OKBtnObj;                 //! OK 버튼 객체
    private GameObject          m_OKBtnLabelObj;            //! OK 버튼 라벨 객체

    private UISprite            m_ProfileSprite;            //! 프로필 스프라이트
    private UIAtlas             m_ProfileAtlas;             //! 프로필 아틀라스
    private UILabel             m_DescTitleLabel;           //! 설명 타이틀 라벨
    private UILabel             m_DescLabel;                //! 설명 라벨
    private UILabel             m_OKBtnLabel;               //! OK 버튼 라벨

    //-------------------------------------------------

    // 아이템 UI 갱신
    public void UpdateItemUI<T>(T vnData)
    {
        // The 'as' cast gives null for any other type, and the next line reads the result
        // unchecked, so callers must pass a VisualNovelData.
        m_VisualNovelData = vnData as VisualNovelData;

        // A coroutine can only start on an active object; items bound while inactive start the
        // load from OnEnable instead.
        if (m_VisualNovelData.IsExistSceneData == false && gameObject.activeInHierarchy)
        {
            StartCoroutine(GetSceneData());
        }

        // Returns at once while scene data is missing; the load callback in GetSceneData calls it
        // again once data arrives.
        SetUIData();
    }

    // 아이템이 패널 안에 있는지 여부
    public void UpdateItemInPanel(bool inPanel)
    {
        // Items scrolled outside the panel hide their profile and description to save drawing.
        m_ProfileSpriteObj.SetActive(inPanel);
        m_DescUIObj.SetActive(inPanel);
    }

	//! 초기화
	protected override void Awake()
    {
        base.Awake();

        InitScripts();

        SetUIData();
	}

    //! 게임오브젝트 찾기
    protected override void FindGameObject()
    {
        base.FindGameObject();

        // Each path must exist under the anchor objects; Find returns null for a missing child and
        // reading .gameObject on it then throws.
        m_ProfileSpriteObj = m_AnchorLOffsetObj.transform.Find("ProfileUI/ProfileSprite").gameObject;
        m_DescUIObj = m_AnchorMOffsetObj.transform.Find("DescriptionUI").gameObject;
        m_DescTitleLabelObj = m_DescUIObj.transform.Find("Title/LabelOffset/TitleLabel").gameObject;
        m_DescLabelObj = m_DescUIObj.transform.Find("Desc/LabelOffset/DescLabel").gameObject;
        m_OKBtnObj = m_AnchorROffsetObj.transform.Find("ButtonUI/OK").gameObject;
        m_OKBtnLabelObj = m_OKBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;

        m_ProfileSprite = m_ProfileSpriteObj.GetComponent<UISprite>();
        m_ProfileAtlas = GL.Inst.LoadResMgrQuestNBoardProfileAtlas();
        m_DescTitleLabel = m_DescTitleLabelObj.GetComponent<UILabel>();
        m_DescLabel = m_DescLabelObj.GetComponent<UILabel>();
        m_OKBtnLabel = m_OKBtnLabelObj.GetComponent<UILabel>();

        // The atlas is set once here, so any spriteName assigned later in SetUIData is looked up
        // in it.
        m_ProfileSprite.atlas = m_ProfileAtlas;
    }

    //! 스크립트 초기화
    private void InitScripts()
    {
        // Handlers are bound by method name, and both the OK button and the profile sprite open
        // the same visual novel.
        GL.Inst.InstallButtonEvent(m_OKBtnObj, this, "OnOKBtnClick");
        GL.Inst.InstallButtonEvent(m_ProfileSpriteObj, this, "OnOKBtnClick");
    }

    //! 사용시
    private void OnEnable()
    {
        // Covers items that were bound while inactive, since UpdateItemUI only starts the load on
        // an active object.
        if (m_VisualNovelData.IsExistSceneData == false)
        {
            StartCoroutine(GetSceneData());
        }
    }

    //! 씬 데이터 가져옴
    private IEnumerator GetSceneData()
    {
        // Waits frame by frame while another item's load holds the gate.
        while (m_SeqReqQueue.Count > 0)
        {
            yield return null;
        }

        // Runs in the same frame as the empty check with no yield between, so no other coroutine
        // can pass the gate before this marker is queued.
        m_SeqReqQueue.Enqueue(null);

        string fileName = string.Format("VisualNovelJson_{0}_{1}", GL.Inst.LocalDataMgr.GetLanguageText(), m_VisualNovelData.ID);
        string pathFileName = string.Format("JsonAssetBundles/VN_SceneData/{0}/{1}", LocalDataManager.GetPlatformText(), fileName);
        // For a visual novel with ID 12 this gives "vnSceneData_12.json".
        string bundleName = "vnSceneData_" + m_VisualNovelData.ID + ".json";

        Action<string> callback = delegate (string _string)
        {
            // The loaded string is ignored; dequeuing releases the gate for the next waiting item
            // before the UI is refilled.
            m_SeqReqQueue.Dequeue();
            SetUIData();
        };

        // In the editor data is loaded by ID alone; elsewhere by the platform-specific bundle path
        // and bundle name built above.
        if (GL.Inst.LocalDataMgr.isEditorC)
        {
            GL.Inst.LocalDataMgr.VNBundleDataLoad(m_VisualNovelData.ID, callback);
        }
        else
        {
            GL.Inst.LocalDataMgr.VNBundleDataLoad(pathFileName, bundleName, callback);
        }
    }

    //! UI 데이터 설정
    private void SetUIData()
    {
        if (m_VisualNovelData.IsExistSceneData == false)
            return;

        // OK 버튼 문자열
        m_OKBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(ButtonStringType.OK);

        // 설명 타이틀 문자열
        m_DescTitleLabel.text = m_VisualNovelData.Description;

        // 설명 문자열
        m_DescLabel.text = DM.Inst.UserInfoData.GetVNReplacedString(m_VisualNovelData.StartSceneData.Content1);

        // The profile sprite changes only when the whole quest data chain is present; otherwise
        // the sprite keeps whatever name it already had.
        if (m_UserQuestData != null && m_UserQuestData.QuestData != null && m_UserQuestData.QuestData.ProfileSprite != null)
        {
            // 프로필 스프라이트
            m_ProfileSprite.spriteName = m_UserQuestData.QuestData.ProfileSprite;
        }
    }

    //! OK 버튼 클릭
    private void OnOKBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(SoundPlayType.OneShot, GlobalSound.EFM_ButtonNormal);

        // The visual novel is selected together with the current scene type, and its log data is
        // cleared before the scene switch.
        DM.Inst.VNDataMgr.SetCurrVisualNovel(m_VisualNovelData.ID, null, GL.Inst.SceneMgr.CurrSceneType);
        DM.Inst.VNDataMgr.ClearCurrVisualNovelLogData();

        // The loading popup is shown before the next scene is launched.
        GL.Inst.ShowLoadingPopup();

        GL.Inst.SceneMgr.CurrScene.LaunchNextScene(SceneType.VisualNovelScene, false);
    }
}
