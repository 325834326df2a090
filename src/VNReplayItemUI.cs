/*
 * Shows one visual novel category in the replay list: a quest profile widget, the category title
 * and description, and an "Again" button. Awake builds the profile widget from the category data
 * and lays out the description area from the base background width. UpdateItemUI rebinds a
 * recycled item to new data and refreshes only the profile and the texts, so that layout is
 * computed once per item. Clicking the button opens VisualNovelReplayPopup and passes it the
 * category and its replay list.
 */
using UnityEngine;
using static GLEnum;

/// <summary>
/// 비주얼 노벨 재생 아이템 UI
/// </summary>
[AddComponentMenu("Project/Popup/VNReplayListPopup/VNReplayItemUI")]
public class VNReplayItemUI : PopupCommonItemUIBase, IRecyclerView
{
    public VNReplayListPopupContentsUI  m_ContentsUI;                   //! 컨텐츠 UI
    /// <summary>
    /// InitScripts and SetUIData read this during Awake, so it must already hold a value by then.
    /// </summary>
    public VisualNovelReplayData                    m_VisualNovelReplayData;            //! 비주얼 노벨 재생 데이터

    [SerializeField]
    private GameObject          m_QuestProfileParentObj;        //! 퀘스트 프로필 부모 객체
    [SerializeField]
    private GameObject          m_QuestProfileUIObj;            //! 퀘스트 프로필 UI 객체
    [SerializeField]
    private GameObject          m_DescUIObj;                    //! 설명 UI 객체
    [SerializeField]
    private GameObject          m_DescTitleObj;                 //! 설명 타이틀 객체
    [SerializeField]
    private GameObject          m_DescTitleSpriteObj;           //! 설명 타이틀 스프라이트 객체
    [SerializeField]
    private GameObject          m_DescTitleLabelObj;            //! 설명 타이틀 라벨 객체
    [SerializeField]
    private GameObject          m_DescObj;                      //! 설명 객체
    [SerializeField]
    private GameObject          m_DescBGSpriteObj;              //! 설명 배경 스프라이트 객체
    [SerializeField]
    private GameObject          m_DescLabelObj;                 //! 설명 라벨 객체
    [SerializeField]
    private GameObject          m_ReplayBtnObj;                 //! 재생 버튼 객체
    [SerializeField]
    private GameObject          m_ReplayBtnLabelObj;            //! 재생 버튼 라벨 객체

    [SerializeField]
    private UILabel             m_DescTitleLabel;               //! 설명 타이틀 라벨
    [SerializeField]
    private UISprite            m_DescTitleSprite;              //! 설명 타이틀 스프라이트
    [SerializeField]
    private UISprite            m_DescBGSprite;                 //! 설명 배경 스프라이트
    [SerializeField]
    private UILabel             m_DescLabel;                    //! 설명 라벨
    [SerializeField]
    private UILabel             m_ReplayBtnLabel;               //! 재생 버튼 라벨

    [SerializeField]
    private PopupCommonVNCategoryProfileUI      m_QuestProfileUI;                      //! 퀘스트 프로필 UI
    [SerializeField]
    private VisualNovelData                       m_VisualNovelData;                     //! 비주얼 노벨 데이터

    //-------------------------------------------------

    // 아이템 UI 갱신
    public void UpdateItemUI<T>(T vnData)
    {
        // The 'as' cast gives null for any other type, and UpdateUIData reads it unchecked.
        m_VisualNovelReplayData = vnData as VisualNovelReplayData;

        UpdateUIData();
    }

    // 아이템이 패널 안에 있는지 여부
    public void UpdateItemInPanel(bool inPanel)
    {
        // Items outside the panel hide their profile and description.
        m_QuestProfileParentObj.SetActive(inPanel);
        m_DescUIObj.SetActive(inPanel);
    }

    //! 초기화
    protected override void Awake()
    {
        base.Awake();

        // Both calls use the objects assigned in FindGameObject; the profile widget is created
        // before the texts and layout are set.
        InitScripts();

        SetUIData();
    }

    //! 게임오브젝트 찾기
    protected override void FindGameObject()
    {
        base.FindGameObject();

        m_QuestProfileParentObj = m_AnchorLOffsetObj.transform.Find("ProfileUI").gameObject;
        // Loads a profile UI instance under the ProfileUI parent; this item owns the returned
        // object.
        m_QuestProfileUIObj = GL.Inst.LoadCommonQuestProfileUI(m_QuestProfileParentObj);
        m_DescUIObj = m_AnchorMOffsetObj.transform.Find("DescriptionUI").gameObject;
        m_DescTitleObj = m_DescUIObj.transform.Find("Title").gameObject;
        m_DescTitleSpriteObj = m_DescTitleObj.transform.Find("BGSprite").gameObject;
        m_DescTitleLabelObj = m_DescUIObj.transform.Find("Title/LabelOffset/TitleLabel").gameObject;
        m_DescObj = m_DescUIObj.transform.Find("Desc").gameObject;
        m_DescBGSpriteObj = m_DescUIObj.transform.Find("Desc/DescBGSprite").gameObject;
        m_DescLabelObj = m_DescUIObj.transform.Find("Desc/LabelOffset/DescLabel").gameObject;
        m_ReplayBtnObj = m_AnchorROffsetObj.transform.Find("ButtonUI/Replay").gameObject;
        m_ReplayBtnLabelObj = m_ReplayBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;

        m_DescTitleLabel = m_DescTitleLabelObj.GetComponent<UILabel>();
        m_DescTitleSprite = m_DescTitleSpriteObj.GetComponent<UISprite>();
        m_DescBGSprite = m_DescBGSpriteObj.GetComponent<UISprite>();
        m_DescLabel = m_DescLabelObj.GetComponent<UILabel>();
        m_ReplayBtnLabel = m_ReplayBtnLabelObj.GetComponent<UILabel>();
    }

    //! 스크립트 초기화
    private void InitScripts()
    {
        // The object stays inactive while the component is added and configured, so the
        // component's Awake and OnEnable only run after its fields are set on reactivation.
        m_QuestProfileUIObj.SetActive(false);

        m_QuestProfileUI = m_QuestProfileUIObj.AddComponent<PopupCommonVNCategoryProfileUI>();
        // The quest type is always Main for replay items.
        m_QuestProfileUI.m_QuestType = QuestType.Main;
        m_QuestProfileUI.m_SubTitle = m_VisualNovelReplayData.VNCategoryData.SubTitle;
        m_QuestProfileUI.m_ProfileSpriiteName = m_VisualNovelReplayData.VNCategoryData.ProfileSpriteName;

        m_QuestProfileUIObj.SetActive(true);

        GL.Inst.InstallButtonEvent(m_ReplayBtnObj, this, "OnReplayBtnClick");
    }

    //! UI 데이터 설정
    private void SetUIData()
    {
        // 재생 버튼 문자열
        m_ReplayBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(ButtonStringType.Again);

        // 설명 타이틀 문자열
        m_DescTitleLabel.text = m_VisualNovelReplayData.VNCategoryData.CategoryTitle;

        // 설명 문자열
        m_DescLabel.text = m_VisualNovelReplayData.VNCategoryData.Description;

        // The profile is drawn at 70% size with a fixed offset.
        m_QuestProfileParentObj.transform.localScale = new Vector3(0.7f, 0.7f, 1f);
        m_QuestProfileParentObj.transform.localPosition = new Vector3(55f, -25f, 0f);

        // Left-aligns the title 15 units inside the background's left edge; with a background
        // width of 800 and a title sprite width of 200, x = -400 + 100 + 15 = -285 (integer
        // division, so an odd width of 801 halves to 400).
        m_DescTitleObj.transform.localPosition = new Vector3((m_BGSprite.width / 2 * -1) + m_DescTitleSprite.width / 2 + 15, 61f, 0f);
        // The description starts 132 units inside the left edge, -268 for a width of 800.
        float descPosIdxX = m_BGSprite.width / 2 * -1 + 132;
        m_DescObj.transform.localPosition = new Vector3(descPosIdxX, 35f, 0);
        // The description background fills the width minus 305 units of margin, 495 for a width of
        // 800.
        m_DescBGSprite.width = m_BGSprite.width - 240 - 65;
        m_DescBGSprite.transform.localPosition = Vector3.zero;
        m_DescLabel.transform.localPosition = Vector3.zero;
        // The label width is the background width minus twice its parent's x offset, keeping equal
        // margins; the offset is truncated toward zero by the int cast.
        m_DescLabel.width = m_DescBGSprite.width - (int)m_DescLabel.transform.parent.transform.localPosition.x * 2;
    }

    //! UI 데이터 갱신
    private void UpdateUIData()
    {
        // Only data is refreshed here; the layout set in SetUIData is kept from Awake.
        m_QuestProfileUI.m_SubTitle = m_VisualNovelReplayData.VNCategoryData.SubTitle;
        m_QuestProfileUI.m_ProfileSpriiteName = m_VisualNovelReplayData.VNCategoryData.ProfileSpriteName;
        // Applies the subtitle and sprite name just assigned to the profile widget.
        m_QuestProfileUI.UpdateProfileUI();

        // 설명 타이틀 문자열
        m_DescTitleLabel.text = m_VisualNovelReplayData.VNCategoryData.CategoryTitle;

        // 설명 문자열
        m_DescLabel.text = m_VisualNovelReplayData.VNCategoryData.Description;
    }

    //! 재생 버튼 클릭
    private void OnReplayBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        // The fields are assigned after ShowPopup returns, so the popup can only use them in code
        // that runs after this call.
        VisualNovelReplayPopup visualNovelReplayPopup = GL.Inst.PopupMgr.ShowPopup<VisualNovelReplayPopup>();
        visualNovelReplayPopup.m_VisualNovelCategoryData = m_VisualNovelReplayData.VNCategoryData;
        visualNovelReplayPopup.m_VNReplayDataList = m_VisualNovelReplayData.VNReplayDataList;
    }
}
