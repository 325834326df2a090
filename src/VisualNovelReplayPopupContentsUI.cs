/*
 * Fills the replay popup for one visual novel category: a header with tip text and a
 * finished/total count, and a scrolling grid of profile tiles. Start runs a fixed sequence: counts
 * and an ID list from the replay list, object lookup, header and panel layout from the UI camera
 * screen size, then the grid. The grid clones a hidden template tile once per visual novel in the
 * category and adds inactive padding clones to fill the last row. Only the first tiles, as many as
 * the replay list has entries, get an ID, title, sprite and click callback. The three public
 * fields must be set before Start runs.
 */
using UnityEngine;
using System.Collections.Generic;
using static GLEnum;

/// <summary>
/// 비주얼 노벨 재생목록 팝업 컨텐츠 UI
/// </summary>
public class VisualNovelReplayPopupContentsUI : MonoBehaviour
{
    public UIPanel              m_VisualNovelReplayPopupPanel;              //! 팝업 패널
    public VisualNovelCategoryData          m_VisualNovelCategoryData;      //! 비주얼 노벨 카테고리 데이터
    /// <summary>
    /// Order matters: entry i fills tile i of the grid.
    /// </summary>
    public List<VisualNovelReplayData.ReplayData>           m_VNReplayDataList;             //! 재생목록
    [SerializeField]
    private List<int>           m_VNReplayIDList;               //! 재생목록 아이디 리스트
    [SerializeField]
    private GameObject          m_AnchorMObj;                   //! 앵커 중
    [SerializeField]
    private GameObject          m_VisualNovelListUIObj;         //! 비주얼 노벨 리스트 UI
    [SerializeField]
    private GameObject          m_ScrollBarUIObj;               //! 스크롤바 UI
    [SerializeField]
    private GameObject          m_ItemPanelObj;                 //! 아이템 패널
    [SerializeField]
    private GameObject          m_TitleUIObj;                   //! 타이틀 UI
    [SerializeField]
    private GameObject          m_TitleBGSpriteObj;             //! 배경 스프라이트
    [SerializeField]
    private GameObject          m_TipSpriteObj;                 //! 팁 스프라이트
    [SerializeField]
    private GameObject          m_TitleTipLabelObj;             //! 타이틀 팁 라벨
    [SerializeField]
    private GameObject          m_TitleCountObj;                //! 타이틀 갯수
    [SerializeField]
    private GameObject          m_ReplayProfileParentObj;       //! 재생목록 프로필 부모객체
    [SerializeField]
    private GameObject          m_ReplayProfileUIObj;           //! 재생목록 프로필 UI
    [SerializeField]
    private GameObject          m_ReplayItemBGSpriteObj;        //! 재생목록 아이템 배경 스프라이트

    [SerializeField]
    private UISprite            m_TitleBGSprite;                //! 배경 스프라이트
    [SerializeField]
    private UISprite            m_TipSprite;                    //! 팁 스프라이트
    [SerializeField]
    private UILabel             m_TitleTipLabel;                //! 타이틀 팁 라벨
    [SerializeField]
    private UILabel             m_TitleCount;                   //! 타이틀 갯수
    [SerializeField]
    private UIPanel             m_ItemPanel;                    //! 아이템 패널
    [SerializeField]
    private UIScrollView        m_ItemDraggablePanel;           //! 아이템 패널 (드래그)
    [SerializeField]
    private BoxCollider         m_ReplayItemBGBoxCollider;      //! 재생목록 아이템 배경 박스컬라이더

    /// <summary>
    /// Total comes from the category; finished is the replay list length, so tiles from the
    /// finished index up are left without data.
    /// </summary>
    [SerializeField]
    private int                 m_TotalVNCount;                 //! 전체 비주얼 노벨 갯수
    [SerializeField]
    private int                 m_FinishVNCount;                //! 완료한 비주얼 노벨 갯수

    //-------------------------------------------------

	//! 시작
	private void Start()
    {
        // InitVariables must run first, since both SetUIData and SetReplayListItem use the counts
        // and the ID list.
        InitVariables();

        FindGameObjects();
        InitScripts();

        SetUIData();

		SetReplayListItem();
    }

    //! 변수 초기화
    private void InitVariables()
    {
        // Reads the category data with no null check, so it must be assigned before Start.
        m_TotalVNCount      = DM.Inst.VNDataMgr.GetCategoryCount(m_VisualNovelCategoryData.CategoryID);
        m_FinishVNCount     = m_VNReplayDataList.Count;

        {
            m_VNReplayIDList = new List<int>();
            foreach(VisualNovelReplayData.ReplayData replayData in m_VNReplayDataList)
            {
                m_VNReplayIDList.Add(replayData.VisualNovelID);
            }
        }
    }

    //! 게임오브젝트 찾기
    private void FindGameObjects()
    {
        m_AnchorMObj = transform.Find("Anchor_MM/Offset/Anchor_M").gameObject;
        m_VisualNovelListUIObj = m_AnchorMObj.transform.Find("VisualNovelListUI").gameObject;
        m_ItemPanelObj = m_VisualNovelListUIObj.transform.Find("ItemPanel").gameObject;

        {
            m_TitleUIObj            = m_VisualNovelListUIObj.transform.Find("TitleUI").gameObject;
            m_TitleBGSpriteObj      = m_TitleUIObj.transform.Find("TitleBGSprite").gameObject;
            m_TipSpriteObj          = m_TitleUIObj.transform.Find("TipSprite").gameObject;
            m_TitleTipLabelObj      = m_TitleUIObj.transform.Find("LabelOffset/TipLabel").gameObject;
            m_TitleCountObj         = m_TitleUIObj.transform.Find("LabelOffset/CountLabel").gameObject;

            m_ReplayProfileParentObj        = m_ItemPanelObj.transform.Find("ReplayItemUI").gameObject;
            // This instance is the template for every grid tile.
            m_ReplayProfileUIObj            = GL.Inst.LoadCommonQuestProfileUI(m_ReplayProfileParentObj);
            m_ReplayItemBGSpriteObj         = m_ReplayProfileUIObj.transform.Find("ProfileSprite").gameObject;

            m_ScrollBarUIObj                = m_VisualNovelListUIObj.transform.Find("ScrollBar").gameObject;
        }

        m_TitleBGSprite             = m_TitleBGSpriteObj.GetComponent<UISprite>();
        m_TipSprite                 = m_TipSpriteObj.GetComponent<UISprite>();
        m_TitleTipLabel             = m_TitleTipLabelObj.GetComponent<UILabel>();
        m_TitleCount                = m_TitleCountObj.GetComponent<UILabel>();
        m_ItemPanel                 = m_ItemPanelObj.GetComponent<UIPanel>();
        m_ItemDraggablePanel        = m_ItemPanelObj.GetComponent<UIScrollView>();
        // InitScripts later enlarges this collider by 5%; since tiles are cloned afterwards, every
        // tile copies the larger size and the grid step grows with it.
        m_ReplayItemBGBoxCollider   = m_ReplayItemBGSpriteObj.GetComponent<BoxCollider>();

        // 아이템 패널
        m_ItemPanel.depth = m_VisualNovelReplayPopupPanel.depth + 1;

        // By this point the item panel's depth is one above the popup panel, so tiles draw on top;
        // the template is hidden and only its clones are shown.
        m_ReplayProfileUIObj.SetActive(false);
    }

    //! 스크립트 초기화
    private void InitScripts()
    {
        // 배경 박스 콜라이더
        m_ReplayItemBGBoxCollider.size = m_ReplayItemBGBoxCollider.size * 1.05f;
    }

    //! UI
    private void SetUIData()
    {
        // 아이템 패널
        m_ItemPanelObj.transform.localPosition = new Vector3(GL.Inst.UICameraScreenSize.x / 2.0f * -1f + 40.0f, m_ItemPanelObj.transform.localPosition.y, 0f);

        // 스크롤바 UI
        {
            // Moves the scrollbar ten screen widths to the right, far outside the visible area,
            // while it stays active.
            Vector3 localPosition = m_ScrollBarUIObj.transform.localPosition;
            localPosition.x = GL.Inst.UICameraScreenSize.x * 10.0f;
            m_ScrollBarUIObj.transform.localPosition = localPosition;
        }

        // 타이틀 UI
        m_TipSpriteObj.transform.localPosition = new Vector3(GL.Inst.UICameraScreenSize.x / 2.0f * -1f + 35f, m_TipSpriteObj.transform.localPosition.y, 0f);
        // The title row sits 100 units below the top edge.
        m_TitleUIObj.transform.localPosition = new Vector3(0f, GL.Inst.UICameraScreenSize.y / 2.0f - 100f, 0f);
        // For a screen width of 1280 the title background is 1250 wide.
        m_TitleBGSprite.width = (int)GL.Inst.UICameraScreenSize.x - 30;

        // 타이틀 팁 라벨
        m_TitleTipLabel.text = GL.Inst.LocalStringMgr.GetPopupTipString(PopupType.VNReplayListPopup, 0);

        // 타이틀 갯수 라벨
        m_TitleCount.text = string.Format("{0}/{1}", m_FinishVNCount, m_TotalVNCount);

        // For a width of 1280 the tip label starts at x = -560 and is 1060 wide.
        m_TitleTipLabel.transform.localPosition = new Vector3(GL.Inst.UICameraScreenSize.x / 2.0f * -1f + 80f, 0f, 0f);
        m_TitleTipLabel.width = (int)GL.Inst.UICameraScreenSize.x - 220;
        // The count label sits 30 units inside the right edge, x = 610 for a width of 1280.
        m_TitleCount.transform.localPosition = new Vector3(GL.Inst.UICameraScreenSize.x / 2.0f - 30f, 0f, 0f);

        // 아이템 패널
        m_ItemPanel.SetScreenRect((int)(GL.Inst.UICameraScreenSize.x / 2.0f * -1f), (int)(GL.Inst.UICameraScreenSize.y / 2.0f * -1f) + 170, (int)GL.Inst.UICameraScreenSize.x - 20, (int)GL.Inst.UICameraScreenSize.y - 190);
    }

    //! 재생목록 아이템 설정
    private void SetReplayListItem()
    {
        // An empty category builds no tiles and leaves the scrollbar and item panel as they are.
        if (m_TotalVNCount <= 0)
            return;

        m_ScrollBarUIObj.SetActive(true);
        m_ItemPanelObj.SetActive(true);

        GameObject copyItemUI = null;
        Vector3 copyItemUIPos = Vector3.zero;
        PopupCommonVNCategoryProfileUI copyItemUIScript = null;

        // The grid step is the template sprite's scale times its enlarged collider size; with
        // scale 1 and a collider 200 wide, the step is 210.
        float itemPosX = m_ReplayItemBGSpriteObj.transform.localScale.x * m_ReplayItemBGBoxCollider.size.x;
        float itemPosY = m_ReplayItemBGSpriteObj.transform.localScale.y * m_ReplayItemBGBoxCollider.size.y;

        float itemDefaultPosX = 50.0f;
        // The first row is centred half a tile below the panel's top.
        float itemDefaultPosY = -itemPosY / 2;

        // Tiles per row is the clip width divided by the parent scale and the step; 1260 / 1 / 210
        // gives 6. The result must be at least 1, because the loop takes i % maxPerLine.
        int maxPerLine = (int)(m_ItemPanel.baseClipRegion.z / m_ReplayProfileParentObj.transform.localScale.x / itemPosX);

        // Runs past the total until the row is full: with 8 visual novels and 6 per row, i runs 0
        // to 11, making 4 padding clones; with exactly 6 it stops at 6.
        for (int i = 0, imax = m_TotalVNCount; i < imax || (i >= imax && i % maxPerLine > 0); ++i)
        {
            // Each clone shares the template's parent and scale and stays inactive while it is
            // positioned.
            copyItemUI = (GameObject)GameObject.Instantiate(m_ReplayProfileUIObj);
            copyItemUI.transform.parent = m_ReplayProfileUIObj.transform.parent;
            copyItemUI.transform.localScale = m_ReplayProfileUIObj.transform.localScale;
            copyItemUI.SetActive(false);

            copyItemUIPos = Vector3.zero;
            // For i = 7 with 6 per row and a step of 210: x = 50 + 210 = 260 and y = -105 - 210 =
            // -315.
            copyItemUIPos.x = itemDefaultPosX + (itemPosX * (i % maxPerLine));
            copyItemUIPos.y = itemDefaultPosY - (itemPosY * (i / maxPerLine));

            copyItemUI.transform.localPosition = copyItemUIPos;

            // Padding clones get no component and are never activated.
            if (i < imax)
            {
                copyItemUIScript = copyItemUI.AddComponent<PopupCommonVNCategoryProfileUI>();

                copyItemUIScript.m_QuestType = QuestType.None;

                // Tiles at or beyond the finished count keep only QuestType.None and no visual
                // novel data.
                if (i < m_FinishVNCount)
                {
                    copyItemUIScript.m_VisualNovelID = m_VNReplayDataList[i].VisualNovelID;
                    copyItemUIScript.m_SubTitle = m_VNReplayDataList[i].Title;
                    // Every unlocked tile gets the same list instance.
                    copyItemUIScript.m_VisualNovelIDList = m_VNReplayIDList;
                    // Clicking a tile's profile runs that tile's own replay handler.
                    copyItemUIScript.m_ProfileClickCallBack = copyItemUIScript.OnReplayBtnClick;
                    // Main quest categories take the sprite from VN_Basic by visual novel ID;
                    // others use the replay entry's ProfileName.
                    if (m_VisualNovelCategoryData.MainQuestFlag == true)
                    {
                        copyItemUIScript.m_ProfileSpriiteName = GL.Inst.LocalDataMgr.VN_Basic.GetProfileSpriteName(m_VNReplayDataList[i].m_VisualNovelID);
                    }
                    else
                    {
                        copyItemUIScript.m_ProfileSpriiteName = m_VNReplayDataList[i].ProfileName;
                    }
                }

                // The tile is activated only after its fields are set, so its component starts
                // with that data.
                copyItemUI.SetActive(true);
            }
        }

        // Resets the scroll view to its start position once all tiles are placed.
        m_ItemDraggablePanel.ResetPosition();
    }
}
