/*
 * Builds the rank upload popup from its prefab and uploads the entered name with the score. The
 * caller sets Score and EndTime before the contents UI starts, because it reads Score for display.
 * InitScripts attaches RankUploadPopupContentsUI and gives it this popup; its buttons call Upload
 * or On_HidePopup. Upload sends the access token held by RankManager, and
 * ServerScoreUploadCallBack decides whether the popup closes.
 */
using UnityEngine;
using System;

//======================================================================================
// class : RankUploadPopup
//======================================================================================
/// <summary>
/// Offered after a score-mode game whose score would enter the ranking: the player names the
/// record and uploads it with the access token of this score-mode session.
/// </summary>
public class RankUploadPopup : MiniFramePopupBase
{
    /// <summary>
    /// Frame size, handed to the base class through InitVariables.
    /// </summary>
    private const float POPUP_WIDTH = 500f;
    private const float POPUP_HEIGHT = 420f;

    //--------------------------------------------------------------------------
    // UI
    private GameObject m_ContentsUIObj;
    private RankUploadPopupContentsUI m_ContentsUI;

    //--------------------------------------------------------------------------
    // Variables
    private int m_Score = 0;
    /// <summary>
    /// Stays DateTime.MinValue until the caller sets EndTime; Upload sends whatever value it holds.
    /// </summary>
    private DateTime m_EndTime = DateTime.MinValue;

    //==============================================================================
    // Properties
    //==============================================================================
    public int Score
    {
        get { return m_Score; }
        set { m_Score = value; }
    }

    // 게임이 끝난 시각
    public DateTime EndTime
    {
        get { return m_EndTime; }
        set { m_EndTime = value; }
    }

    //==============================================================================
    // Init
    //==============================================================================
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
        // The prefab is loaded from Resources and parented under the game UI root. PopupPanel and
        // ContentsUI must exist at these paths, or Find returns null and reading .gameObject
        // throws.
        m_PopupRootObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/RankUploadPopup")) as GameObject;
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;
        m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

        base.FindGameObjects();
    }

    //------------------------------------------------------------------------------
    protected override void InitScripts()
    {
        // The contents UI is added here and given this popup before its Start runs on a later
        // frame. That Start reads Score through this reference.
        m_ContentsUI = m_ContentsUIObj.AddComponent<RankUploadPopupContentsUI>();
        m_ContentsUI.m_RankUploadPopup = this;

        base.InitScripts();
    }

    //------------------------------------------------------------------------------
    protected override void SetCommonFrameUIData()
    {
        // Reuses the ranking list popup's title.
        m_CommonFrameUI.Title = GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.RankingListPopup);
    }

    //==============================================================================
    //  OnClick
    //==============================================================================
    //------------------------------------------------------------------------------
    protected override void OnBGClick()
    {
    }

    //------------------------------------------------------------------------------
    public void Upload(string userName)
    {
        GL.Inst.ShowLoadingPopup();
        // Sends the app ID, the signed-in account's GameID and login type, the token from the
        // AccessToken reply, the score and the entered name, with an empty comment. The loading
        // popup shown just before stays up until the callback hides it.
        GL.Inst.HttpNetMgr.ServerScoreUpload(GLConst.APP_ID, GL.Inst.LoginMgr.GameID, GL.Inst.LoginMgr.m_LoginType, m_EndTime,
                                             GL.Inst.RankMgr.AccessToken, m_Score, userName, string.Empty, ServerScoreUploadCallBack, false);
    }

    //------------------------------------------------------------------------------
    /// <summary>
    /// On success the score becomes the player's ranked score and the popup closes; on failure the
    /// error is shown and the popup stays open so the upload can be tried again.
    /// </summary>
    void ServerScoreUploadCallBack(CommonCBData cbData)
    {
        GL.Inst.HideLoadingPopup();

        if (GL.Inst.CheckNTCommonCBData(cbData))
        {
            // Recording the score here lets the ranking list show it in the player's row when the
            // player is not among the listed entries.
            GL.Inst.RankMgr.RankedMyPoint = m_Score;
            HidePopup();
        }
        else
        {
            GL.Inst.ShowNTErrorAlertPopup(cbData);
        }
    }

    //------------------------------------------------------------------------------
    public void On_HidePopup()
    {
        // Public entry point that the contents UI's Cancel button calls.
        HidePopup();
    }
}
