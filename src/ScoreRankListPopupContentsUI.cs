/*
 * Draws the score ranking held by RankManager: a title row, one cloned row per entry in a scroll
 * view, and the player's own row below. Start finds the objects, fills the fixed texts and the
 * player's row, then clones the hidden source row once per entry. When the list is empty, only the
 * no-data message shows. The title row, the player's row and each cloned row share the same
 * three-label lookup and fill.
 */
using UnityEngine;
using System.Collections.Generic;

//==============================================================================
// UIScript
//==============================================================================
[AddComponentMenu("Project/Popup/ScoreRankListPopup/ScoreRankListPopupContentsUI")]
public class ScoreRankListPopupContentsUI : MonoBehaviour
{
    /// <summary>
    /// Shown in place of a missing rank or score.
    /// </summary>
    private const string NO_RANK_TEXT = "-";

    //------------------------------------------------------------------------------
    public UIPanel m_RankListPopupPanel;

    private GameObject m_ItemPanelObj;
    /// <summary>
    /// Hidden template row; every list row is cloned from it, and it is never shown itself.
    /// </summary>
    private GameObject m_ItemSrcObj;
    private GameObject m_MessageUIObj;

    private UIPanel m_ItemPanel;
    private UIScrollView m_ItemScrollView;
    private BoxCollider m_ItemBGBoxCollider;
    private UILabel m_MessageLabel;

    // 제목 줄, 내 기록 줄 (Rank, Name, Score)
    private UILabel[] m_TitleLabels;
    private UILabel[] m_MyRankLabels;

    //==============================================================================
	//  Init
    //==============================================================================
    void Start()
    {
        FindGameObjects();
        SetUIData();
        SetRankListItem();
    }

    //------------------------------------------------------------------------------
    void FindGameObjects()
    {
        Transform anchorTrans = transform.Find("Anchor_MM/Offset/Anchor_M");

        m_TitleLabels = FindRowLabels(anchorTrans.Find("RankListUI/ItemTitle"));
        m_ItemPanelObj = anchorTrans.Find("RankListUI/ItemPanel").gameObject;
        m_ItemSrcObj = m_ItemPanelObj.transform.Find("RankItemUI").gameObject;
        m_MyRankLabels = FindRowLabels(anchorTrans.Find("MyRankUI"));
        m_MessageUIObj = anchorTrans.Find("MessageUI").gameObject;
        m_MessageLabel = m_MessageUIObj.transform.Find("LabelOffset/MessageLabel").GetComponent<UILabel>();

        m_ItemPanel = m_ItemPanelObj.GetComponent<UIPanel>();
        m_ItemScrollView = m_ItemPanelObj.GetComponent<UIScrollView>();
        // This collider's height sets the row spacing in SetRankListItem.
        m_ItemBGBoxCollider = m_ItemSrcObj.transform.Find("BGSprite").GetComponent<BoxCollider>();

        // The list scrolls above the frame.
        m_ItemPanel.depth = m_RankListPopupPanel.depth + 1;

        // Hiding the template keeps it out of the list; each clone is activated on its own.
        m_ItemSrcObj.SetActive(false);
    }

    //------------------------------------------------------------------------------
    void SetUIData()
    {
        SetRowLabels(m_TitleLabels, GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.RankRanking),
                     GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.RankNickName),
                     GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.RankScore));

        // 내 기록: 목록에 없으면 등록한 점수만
        RankManager.RankData myRankData = GL.Inst.RankMgr.MyRankData;
        // The player's row shows this fixed label instead of the player's name.
        string myName = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.MyInfo);
        // With no listed entry and RankedMyPoint 0, the row reads "-", the label, "-"; with
        // RankedMyPoint 1500, the score reads 1,500.
        if (myRankData != null)
            SetRowLabels(m_MyRankLabels, myRankData.m_Rank.ToString(), myName, myRankData.m_GamePoint.ToString("#,##0"));
        else
            SetRowLabels(m_MyRankLabels, NO_RANK_TEXT, myName, GL.Inst.RankMgr.RankedMyPoint > 0 ? GL.Inst.RankMgr.RankedMyPoint.ToString("#,##0") : NO_RANK_TEXT);

        // The text is always set, but SetRankListItem shows it only when the list is empty.
        m_MessageLabel.text = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NoInfoRankingDataMessage);
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// One row per ranking entry, spaced by the row background's collider height; the player's
    /// own row shows its MyMark.
    /// </summary>
    void SetRankListItem()
    {
        List<RankManager.RankData> rankDataList = GL.Inst.RankMgr.RankDataList;
        // Row step in the panel's space is the template's y scale times its collider height; for
        // example, scale 1 and height 60 put row i 60*i below the template.
        float itemHeight = m_ItemSrcObj.transform.localScale.y * m_ItemBGBoxCollider.size.y;

        for (int i = 0; i < rankDataList.Count; ++i)
        {
            RankManager.RankData rankData = rankDataList[i];

            GameObject itemObj = GameObject.Instantiate(m_ItemSrcObj) as GameObject;
            // Clones share the template's parent, so they sit in the same scroll panel.
            itemObj.transform.parent = m_ItemSrcObj.transform.parent;
            Vector3 itemPos = m_ItemSrcObj.transform.localPosition;
            // Row 0 takes the template's position, and each later row moves one step further down.
            itemPos.y -= itemHeight * i;
            itemObj.transform.localPosition = itemPos;
            // Local scale is copied because assigning transform.parent keeps the clone's world
            // scale rather than its local scale.
            itemObj.transform.localScale = m_ItemSrcObj.transform.localScale;

            SetRowLabels(FindRowLabels(itemObj.transform), rankData.m_Rank.ToString(), rankData.m_UserName, rankData.m_GamePoint.ToString("#,##0"));
            // Clones start with the template's MyMark state, so it is set on every row, on or off.
            itemObj.transform.Find("MyMark").gameObject.SetActive(rankData.m_IsMine);

            itemObj.SetActive(true);
        }

        // The message shows only when there are no rows.
        m_MessageUIObj.SetActive(rankDataList.Count == 0);
        // Runs after all rows are placed, so the scroll view resets against the full list.
        m_ItemScrollView.ResetPosition();
    }

    //------------------------------------------------------------------------------
    UILabel[] FindRowLabels(Transform rowTrans)
    {
        // The order is Rank, Name, Score; SetRowLabels fills the labels by these indexes.
        return new UILabel[]
        {
            rowTrans.Find("LabelOffset/RankLabel").GetComponent<UILabel>(),
            rowTrans.Find("LabelOffset/NameLabel").GetComponent<UILabel>(),
            rowTrans.Find("LabelOffset/ScoreLabel").GetComponent<UILabel>(),
        };
    }

    void SetRowLabels(UILabel[] labels, string rank, string userName, string score)
    {
        labels[0].text = rank;
        labels[1].text = userName;
        labels[2].text = score;
    }
}
