/*
 * Shows the end-of-stage result and turns the player's choice into a code for ButtonCallBack. The
 * caller fills the score, time, stage, type and flag fields before the popup loads. InitScripts
 * copies some of them into a GameResultPopupUI and, for a cleared stage outside score mode,
 * reports progress and score to the login manager. The buttons set m_BtnOKClicked and close the
 * popup, sometimes after a rewarded or interstitial ad or, in score mode, after an access-token
 * request. DestroyPopup then passes that code to ButtonCallBack and clears the callback.
 */
using UnityEngine;
using System;
using Utile.Enums;

//======================================================================================
// class : GameResultPopup
//======================================================================================
public class GameResultPopup : ScalablePopupBase {
    //------------------------------------------------------------------------------
    private Utile.Enums.GameResult m_PopupType;
    /// <summary>
    /// Result code for ButtonCallBack: -1 if no button set it, 0 for the right button, 1 for the
    /// left button or a score-mode token success, and 2 for OnBtnClick_VNOpen.
    /// </summary>
    public int m_BtnOKClicked = -1;
    public bool m_Msg_ChapterClear = false;
    private System.Action<int> m_ButtonCallBack = null;
    private Action m_VNOpenCallBack = null;

    /// <summary>
    /// When true, the right button plays a rewarded video instead of closing, and HidePopupCall
    /// skips the interstitial ad.
    /// </summary>
    public bool luckyChanceCheck = false;
    public bool luckyChanceReward = false;
    public bool m_ReTry = false;
    public int m_StarCount = 0;
    public int m_Score = 0;
    public float m_PlayingTime = 0;
    public int chapterNumber = 0;
    public int stageNumber = 0;
    public int vnID = -1;

    //------------------------------------------------------------------------------
    // UI
    private GameObject m_GameResultPopupUIObj;
    private GameResultPopupUI m_GameResultPopupUI;
    public Orpheus_StageScene m_Orpheus_StageScene;

    /// <summary>
    /// Read in FindGameObjects, so it must be set before the popup loads to take effect.
    /// </summary>
    public bool reSizePopup = false;

    //==============================================================================
    // Init
    //==============================================================================
    //------------------------------------------------------------------------------
    // Function
    //------------------------------------------------------------------------------
    public Utile.Enums.GameResult PopupType {
        get { return m_PopupType; }
        set { m_PopupType = value; }
    }

    //------------------------------------------------------------------------------
    public override void LoadPopup() {
        // 부모 LoadPopup
        base.LoadPopup();
    }

    //------------------------------------------------------------------------------
    public override void LateLoadPopup() {
        // 부모 LateLoadPopup
        base.LateLoadPopup();
    }

    //------------------------------------------------------------------------------
    public override void DestroyPopup() {
        if ( m_ButtonCallBack != null ) {
            // Called before the base teardown and then cleared, so one ButtonCallBack gets the
            // code at most once.
            m_ButtonCallBack( m_BtnOKClicked ); 
            m_ButtonCallBack = null;
        }

        // 부모 DestroyPopup
        base.DestroyPopup();
    }

    //------------------------------------------------------------------------------
    public System.Action<int> ButtonCallBack {
        get { return m_ButtonCallBack; }
        set { m_ButtonCallBack = value; }
    }

    //------------------------------------------------------------------------------
    protected override void FindGameObjects() {
        // UIRoot.PopupRootObj
        m_PopupRootObj = UnityEngine.Object.Instantiate( Resources.Load( "Prefabs/Popup/GameResultPopup" ) ) as GameObject;
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

        // 부모 PopupPanelObj
        m_PopupPanelObj = m_PopupRootObj.transform.Find( "PopupPanel" ).gameObject;

        if ( reSizePopup ) {
            // Scales x and y by 1.2 and leaves z at 1.
            m_PopupRootObj.transform.localScale = new Vector3( 1.2f, 1.2f, 1.0f );
        }

        // UI
        m_GameResultPopupUIObj = m_PopupPanelObj.transform.Find( "Anchor_MM/Offset" ).gameObject;

        // 부모 FindGameObjects
        base.FindGameObjects();
    }

    //------------------------------------------------------------------------------
    protected override void InitScripts() {
        // UI.Com
        m_GameResultPopupUI = m_GameResultPopupUIObj.AddComponent< GameResultPopupUI >();
        // Score, time and vnID are copied by value here, so later changes to these fields do not
        // reach the UI component.
        m_GameResultPopupUI.m_GameResultPopup = this;
        m_GameResultPopupUI.m_Score = m_Score;
		m_GameResultPopupUI.m_PlayingTime = m_PlayingTime;
        m_GameResultPopupUI.vnID = vnID;

        switch ( PopupType ) {
            case Utile.Enums.GameResult.Clear:
                // Only a cleared stage outside score mode reports anything. Chapter 1 stage 1 also
                // sends the first-clear report, and every such clear submits m_Score to the
                // leaderboard.
                if ( false == GL.Inst.m_ScoreMode ) {
                    if ( 1 == chapterNumber && 1 == stageNumber ) {
                        GL.Inst.LoginMgr.Report_Stage_FirstClear(null);
                    }

                    GL.Inst.LoginMgr.Leaderboards(m_Score, null);
                }
                break;

            case Utile.Enums.GameResult.Failed:
                break;

            case Utile.Enums.GameResult.LuckyChance:
                break;
        }

        base.InitScripts();
    }

    //==============================================================================
    // OnClick
    //==============================================================================

    //==============================================================================
    protected override void OnBGClick() {
        // 배경 눌렀을때 처리
    }

    //------------------------------------------------------------------------------
    public override bool CanEscapePopup() {
        // As with a tap on the background, the back key leaves the result to the buttons.
        return false;
    }

    //------------------------------------------------------------------------------
    public void OnBtnClick_Right() {
        GL.Inst.SoundMgr.PlayGlobalSound( GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal );

        // 다시시작 
        m_BtnOKClicked = 0;
        if ( luckyChanceCheck ) {      // 행운의 기회일때
            GL.Inst.ShowLoadingPopup();
            // Both ad callbacks go to the UI component, so m_GameResultPopupUI must already exist,
            // which InitScripts ensures. The loading overlay stays up until a callback handles it.
            GL.Inst.GoogleADMgr.ShowRewardVideoAd(
                                                  new Action( m_GameResultPopupUI.ShowRewardVideoAdCallback ),
                                                  new Action( m_GameResultPopupUI.ShowRewardVideoAdCloseCallback ),
                                                  10
            );
        } else {
            // Without a lucky chance, the popup closes with code 0, possibly after an interstitial
            // ad.
            HidePopupCall();
        }
    }

    //------------------------------------------------------------------------------
    public void OnBtnClick_Left() {
        GL.Inst.SoundMgr.PlayGlobalSound( GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal );

        //다음 스테이지 이동
        if ( GL.Inst.m_ScoreMode ) {
            // In score mode the code is set only after the access token arrives, so a failed
            // request leaves it unchanged.
            ScoreModeOpen();
        } else {
            m_BtnOKClicked = 1;
            HidePopupCall();
        }
    }

    //------------------------------------------------------------------------------
    public void OnBtnClick_VNOpen() {
        // Sets the code to 2 without hiding the popup. Whatever closes it later, ButtonCallBack
        // then receives 2 unless another button changes the code first.
        GL.Inst.SoundMgr.PlayGlobalSound( GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal );

        // VN 이동
        m_BtnOKClicked = 2;
    }

    //------------------------------------------------------------------------------
    public void HidePopupCall() {
        // Example: a normal clear with PercentADCheck true shows the loading overlay and an
        // interstitial, and both the finished ad and the closed ad go to the same handler.
        if ( false == luckyChanceCheck &&
            true == GL.Inst.LocalDataMgr.m_StageInfo.PercentADCheck( PopupType )
        ) {
            GL.Inst.ShowLoadingPopup();
            GL.Inst.GoogleADMgr.ShowInterstitialAd(
                                                  new Action( m_GameResultPopupUI.HidePopupCallback ),
                                                  new Action( m_GameResultPopupUI.HidePopupCallback )
            );
        } else {
            HidePopup();
        }
    }

    //------------------------------------------------------------------------------
    public void HidePopupCallback() {
        // Pairs with the ShowLoadingPopup call made before an ad, so the overlay is removed before
        // the popup hides.
        GL.Inst.HideLoadingPopup();

        HidePopup();
    }

    //------------------------------------------------------------------------------
    void ScoreModeOpen() {
        // Without a login nothing happens: the popup stays open and no overlay is shown. After a
        // failed request, the next one sends again.
        if ( true == GL.Inst.LoginMgr.IsLogin ) {
            GL.Inst.ShowLoadingPopup();
            GL.Inst.HttpNetMgr.AccessToken( GLConst.APP_ID, GL.Inst.LoginMgr.GameID,
                                           GL.Inst.LoginMgr.m_LoginType, AccessTokenCallBack, false
            );
        }
    }

    //------------------------------------------------------------------------------
    void AccessTokenCallBack( CommonCBData _cbData ) {
        // On success the token is handed to the rank manager before the popup closes with code 1.
        if ( GL.Inst.CheckNTCommonCBData( _cbData ) ) {
            GL.Inst.NetWorkSuccess( true );
            var data = _cbData as AccessTokenCBData;
            GL.Inst.RankMgr.SetAccessTokenData( data );

            m_BtnOKClicked = 1;
            HidePopup();
        } else {
            // Failure leaves the popup open and hides the overlay so the alert can be answered.
            GL.Inst.NetWorkSuccess( false );
            GL.Inst.HideLoadingPopup();
            GL.Inst.ShowAlertPopup( AlertPopup.AlertType.Confirm,
                                   GL.Inst.LocalStringMgr.GetMessageString( GLEnum.MessageStringType.
                                       NTMSG_ErrorTitle ),
                                   GL.Inst.LocalStringMgr.GetMessageString( GLEnum.MessageStringType.
                                       NTMSG_ErrorService ),
                                   NetworkPopupCall, true
            );
        }
    }

    //------------------------------------------------------------------------------
    void NetworkPopupCall( bool _check ) {
        // Only a true answer from the alert starts ScoreModeOpen again. Any other answer leaves
        // the popup open with its code unchanged.
        if ( true == _check ) {
            ScoreModeOpen();
        }
    }
}
