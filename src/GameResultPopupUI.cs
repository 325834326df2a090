using UnityEngine;

//==============================================================================
// UIScript
//==============================================================================
public class GameResultPopupUI : MonoBehaviour
{
    //==============================================================================
    // Variables
    //==============================================================================

    public GameResultPopup m_GameResultPopup;

    // GameResultPopup.InitScripts에서 복사
    public int m_Score;
    public float m_PlayingTime;
    /// <summary> 보상 비주얼노벨 ID (0 이하 = 없음) </summary>
    public int vnID;

    // UIObject
    private UISprite m_ResultSprite;
    private UISprite m_StarSprite;
    private UILabel m_ScoreLabel;
    private UILabel m_TimeLabel;
    private GameObject m_ChapterClearObj;

    private UIButton m_Btn_Right;
    private UIButton m_Btn_Left;
    private UIButton m_Btn_VNOpen;

    //==============================================================================
    //	Init
    //==============================================================================
    // Init : Start
    void Start()
    {
        // The popup's result fields are set after ShowPopup returns, so they are read here, not in
        // Awake.
        FindGameObjects();
        InitScripts();

        SetUI();
    }

    //------------------------------------------------------------------------------
    // Init : FindGameObjects
    void FindGameObjects()
    {
        m_ResultSprite = transform.Find("ResultSprite").GetComponent<UISprite>();
        m_StarSprite = transform.Find("StarSprite").GetComponent<UISprite>();
        m_ScoreLabel = transform.Find("ScoreLabel").GetComponent<UILabel>();
        m_TimeLabel = transform.Find("TimeLabel").GetComponent<UILabel>();
        m_ChapterClearObj = transform.Find("ChapterClear").gameObject;

        Transform btnGroup = transform.Find("ButtonGroup");
        m_Btn_Right = btnGroup.Find("Btn_Right").GetComponent<UIButton>();
        m_Btn_Left = btnGroup.Find("Btn_Left").GetComponent<UIButton>();
        m_Btn_VNOpen = btnGroup.Find("Btn_VNOpen").GetComponent<UIButton>();
    }

    //------------------------------------------------------------------------------
    // Init : InitScripts
    void InitScripts()
    {
        m_Btn_Right.tweenTarget = null;
        m_Btn_Left.tweenTarget = null;
        m_Btn_VNOpen.tweenTarget = null;

        GL.Inst.InstallButtonMsg(m_Btn_Right.gameObject, gameObject, "Button_Right");
        GL.Inst.InstallButtonMsg(m_Btn_Left.gameObject, gameObject, "Button_Left");
        GL.Inst.InstallButtonMsg(m_Btn_VNOpen.gameObject, gameObject, "Button_VNOpen");
    }

    //==============================================================================
    //	UI
    //==============================================================================
    private void SetUI()
    {
        Utile.Enums.GameResult result = m_GameResultPopup.PopupType;
        bool isClear = result == Utile.Enums.GameResult.Clear;
        // The story button is offered only for a stage cleared outside score mode that has a
        // reward story.
        bool hasVN = isClear && vnID > 0 && GL.Inst.m_ScoreMode == false;

        // 결과 타입 (Result_Clear, Result_Failed, Result_LuckyChance)
        m_ResultSprite.spriteName = string.Format("Result_{0}", result);

        // 별 (스코어 모드에는 별 없음)
        m_StarSprite.spriteName = string.Format("clear_rank_{0}", m_GameResultPopup.m_StarCount);
        m_StarSprite.gameObject.SetActive(isClear && GL.Inst.m_ScoreMode == false);

        m_ScoreLabel.text = m_Score.ToString();
        // Playing time as minutes and seconds, e.g. 83.4 s gives 01:23.
        int playingSec = (int)m_PlayingTime;
        m_TimeLabel.text = string.Format("{0:00}:{1:00}", playingSec / 60, playingSec % 60);

        m_ChapterClearObj.SetActive(m_GameResultPopup.m_Msg_ChapterClear);
        m_Btn_VNOpen.gameObject.SetActive(hasVN);

        if (isClear)
            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, hasVN ? GLEnum.GlobalSound.EFM_Result_ClearVN : GLEnum.GlobalSound.EFM_Result_Clear);
        else
            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_Result_Failed);
    }

    //==============================================================================
    //  OnClick
    //==============================================================================
    void Button_Right()
    {
        m_GameResultPopup.OnBtnClick_Right();
    }

    void Button_Left()
    {
        m_GameResultPopup.OnBtnClick_Left();
    }

    void Button_VNOpen()
    {
        m_GameResultPopup.OnBtnClick_VNOpen();
        // 보상 비주얼노벨 재생. The scene change closes this popup.
        GL.Inst.VNMgr.VNSceneEnter(GLEnum.GameVNMode.RewardVN, vnID);
    }

    //==============================================================================
    //  Ad CallBack
    //==============================================================================
    /// <summary> 전면 광고 종료 또는 실패 </summary>
    public void HidePopupCallback()
    {
        m_GameResultPopup.HidePopupCallback();
    }

    /// <summary>
    /// The reward was earned: the popup closes with the right button's result, which continues a
    /// lucky chance.
    /// </summary>
    public void ShowRewardVideoAdCallback()
    {
        m_GameResultPopup.luckyChanceReward = true;
        m_GameResultPopup.m_BtnOKClicked = 0;
        m_GameResultPopup.HidePopupCallback();
    }

    /// <summary>
    /// The ad closed, or none could be shown. Without a reward the popup stays open and no choice is
    /// kept, so only another button can close it.
    /// </summary>
    public void ShowRewardVideoAdCloseCallback()
    {
        GL.Inst.HideLoadingPopup();

        if (m_GameResultPopup.luckyChanceReward == false)
        {
            m_GameResultPopup.m_BtnOKClicked = -1;
        }
    }
}
