/*
 * Builds the score ranking popup from its prefab and attaches ScoreRankListPopupContentsUI, which
 * reads RankManager's list when it starts. The popup itself only sets up the frame: its size, its
 * title, and the contents' access to the frame panel. The contents need that panel to layer the
 * scrolling list above the frame. Closing the popup shows the top banner again.
 */
using UnityEngine;

//======================================================================================
// class : ScoreRankListPopup
//======================================================================================
/// <summary>
/// The score-mode ranking that RankManager holds (filled from the ServerScoreList reply before
/// this popup opens), with the player's own record below it.
/// </summary>
public class ScoreRankListPopup : MiniFramePopupBase
{
    /// <summary>
    /// Taller than the upload popup, to fit the scrolling list and the player's row.
    /// </summary>
    private const float POPUP_WIDTH = 600f;
    private const float POPUP_HEIGHT = 860f;

    //--------------------------------------------------------------------------
    // UI
    private GameObject m_ContentsUIObj;
    private ScoreRankListPopupContentsUI m_ContentsUI;

    //==============================================================================
    // Init
    //==============================================================================
    //------------------------------------------------------------------------------
    // 메인 화면에서 숨긴 상단 배너를 닫을 때 다시 보여준다.
    public override void DestroyPopup()
    {
        GL.Inst.GoogleADMgr.ShowTopBanner(null, null);

        base.DestroyPopup();
    }

    //------------------------------------------------------------------------------
    protected override void InitVariables()
    {
        base.InitVariables();

        m_PopupWidth = POPUP_WIDTH;
        m_PopupHeight = POPUP_HEIGHT;
    }

    //------------------------------------------------------------------------------
    protected override void FindGameObjects()
    {
        // Uses the same prefab layout as RankUploadPopup, with PopupPanel holding ContentsUI.
        m_PopupRootObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/ScoreRankListPopup")) as GameObject;
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;
        m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

        base.FindGameObjects();
    }

    //------------------------------------------------------------------------------
    protected override void InitScripts()
    {
        m_ContentsUI = m_ContentsUIObj.AddComponent<ScoreRankListPopupContentsUI>();
        // Must be set before the contents' Start, which raises the list panel's depth from this
        // panel's depth.
        m_ContentsUI.m_RankListPopupPanel = m_PopupPanel;

        base.InitScripts();
    }

    //------------------------------------------------------------------------------
    protected override void SetCommonFrameUIData()
    {
        // Shares its title with the rank upload popup.
        m_CommonFrameUI.Title = GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.RankingListPopup);
    }
}
