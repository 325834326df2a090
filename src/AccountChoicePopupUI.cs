/*
 * Builds the contents of the account sign-in popup and turns button clicks into sign-in requests.
 * Start runs four steps in a fixed order: it looks up every button and label in the prefab and
 * hides all buttons plus the help panel, installs click messages, fills the labels with localized
 * strings, then shows the chosen buttons again. The hiding must come before SetUI, which only
 * switches some buttons back on. Clicks arrive as named messages and call m_AccountPopup.Login
 * with a login type. The owning AccountChoicePopup sets that reference right after adding this
 * component, before Start runs.
 */
using UnityEngine;

//==============================================================================
// UIScript
//==============================================================================
public class AccountChoicePopupUI : MonoBehaviour
{
    //==============================================================================
    // Variables
    //==============================================================================
    
    //------------------------------------------------------------------------------
    public AccountChoicePopup m_AccountPopup;

    /// <summary>
    /// Parent of the three panels: AccountUI holds the buttons, HelpUI the help text and TipUI the
    /// tip text.
    /// </summary>
    private GameObject m_AnchorMObj;
    /// <summary>
    /// The panels are looked up separately so FindGameObjects can hide HelpUI while AccountUI and
    /// TipUI stay visible.
    /// </summary>
    private GameObject m_AccountUI;
    private GameObject m_HelpUI;
    private GameObject m_TipUI;
    /// <summary>
    /// Button roots. Each has its label at LabelOffset/BtnLabel, so switching a root on or off
    /// shows or hides the button and its label together.
    /// </summary>
    private GameObject m_GoogleBtnObj;
    private GameObject m_GameCenterBtnObj;
    private GameObject m_GuestBtnObj;
    private GameObject m_BrirevanBtnObj;
    private GameObject m_FacebookBtnObj;
    private GameObject m_KakaoBtnObj;

    /// <summary>
    /// These label objects are kept only so FindGameObjects can fetch their UILabel components.
    /// </summary>
    private GameObject m_GoogleLabelObj;
    private GameObject m_GameCenterLabelObj;
    private GameObject m_GuestLabelObj;
    private GameObject m_BrirevanLabelObj;
    private GameObject m_FacebookLabelObj;
    private GameObject m_KakaoLabelObj;
    private GameObject m_HelpDescLabelObj;
    private GameObject m_TipLabelObj;

    //------------------------------------------------------------------------------
    private UILabel m_GoogleLabel;
    private UILabel m_GameCenterLabel;
    private UILabel m_GuestLabel;
    private UILabel m_BrirevanLabel;
    private UILabel m_FacebookLabel;
    private UILabel m_KakaoLabel;
    private UILabel m_HelpDescLabel;
    private UILabel m_TipLabel;

    //------------------------------------------------------------------------------


    //==============================================================================
	//  Init
    //==============================================================================
    
	//  Init : Start
    void Start()
    {
        // The order matters: FindGameObjects fills every field the later steps read, and SetUI
        // must follow it to undo part of its hiding.
        FindGameObjects();
        InitScripts();
        // Texts are set while the buttons are still hidden, so they already show filled in when
        // SetUI makes the buttons visible.
        SetLoginUIData();
        SetUI();
    }

    //------------------------------------------------------------------------------
	//  Init : FindGameObjects
    void FindGameObjects()
    {
        // Each path is fixed by the prefab. If a name is missing, Find returns null and
        // .gameObject throws, which stops Start before any button works.
        m_AnchorMObj = transform.Find("Anchor_MM/Offset/Anchor_M").gameObject;
        m_AccountUI = m_AnchorMObj.transform.Find("AccountUI").gameObject;
        m_HelpUI = m_AnchorMObj.transform.Find("HelpUI").gameObject;
        m_TipUI = m_AnchorMObj.transform.Find("TipUI").gameObject;


        m_GoogleBtnObj = m_AccountUI.transform.Find("Google").gameObject;
        m_GameCenterBtnObj = m_AccountUI.transform.Find("GameCenter").gameObject;
        m_GuestBtnObj = m_AccountUI.transform.Find("Guest").gameObject;
        m_BrirevanBtnObj = m_AccountUI.transform.Find("Brirevan").gameObject;
        m_FacebookBtnObj = m_AccountUI.transform.Find("Facebook").gameObject;
        m_KakaoBtnObj = m_AccountUI.transform.Find("Kakao").gameObject;

        // All six buttons use the same child path to their label.
        m_GoogleLabelObj = m_GoogleBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
        m_GameCenterLabelObj = m_GameCenterBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
        m_GuestLabelObj = m_GuestBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
        m_BrirevanLabelObj = m_BrirevanBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
        m_FacebookLabelObj = m_FacebookBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
        m_KakaoLabelObj = m_KakaoBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;
        m_HelpDescLabelObj = m_HelpUI.transform.Find("HelpDescription/LabelOffset/DescLabel").gameObject;
        // Tip text lives under TipUI, which is never hidden, so it shows whichever buttons are
        // active.
        m_TipLabelObj = m_TipUI.transform.Find("Tip/LabelOffset/DescLabel").gameObject;

        // GetComponent returns null if a label object has no UILabel, and SetLoginUIData would
        // then throw when it sets that label's text.
        m_GoogleLabel = m_GoogleLabelObj.GetComponent<UILabel>();
        m_GameCenterLabel = m_GameCenterLabelObj.GetComponent<UILabel>();
        m_GuestLabel = m_GuestLabelObj.GetComponent<UILabel>();
        m_BrirevanLabel = m_BrirevanLabelObj.GetComponent<UILabel>();
        m_FacebookLabel = m_FacebookLabelObj.GetComponent<UILabel>();
        m_KakaoLabel = m_KakaoLabelObj.GetComponent<UILabel>();
        m_HelpDescLabel = m_HelpDescLabelObj.GetComponent<UILabel>();
        m_TipLabel = m_TipLabelObj.GetComponent<UILabel>();

        // 현재는 기능이 없기에..
        m_GoogleBtnObj.SetActive(false);
        m_GameCenterBtnObj.SetActive(false);
        m_GuestBtnObj.SetActive(false);
        m_BrirevanBtnObj.SetActive(false);
        m_FacebookBtnObj.SetActive(false);
        m_KakaoBtnObj.SetActive(false);
        // The help panel and every button end up hidden here. Only SetUI decides which buttons
        // reappear, so adding a button means changing both places.
        m_HelpUI.SetActive(false);
    }

    //------------------------------------------------------------------------------
	//  Init : InitScripts
    void InitScripts()
    {
        // Only four buttons get click messages, so Brirevan and Kakao do nothing even if shown.
        // Each message name must match a method on this object.
        GL.Inst.InstallButtonMsg(m_GuestBtnObj, gameObject, "Button_GuestLogin");
        GL.Inst.InstallButtonMsg(m_GoogleBtnObj, gameObject, "Button_GoogleLogin");
        GL.Inst.InstallButtonMsg(m_GameCenterBtnObj, gameObject, "Button_GameCenterLogin");
        GL.Inst.InstallButtonMsg(m_FacebookBtnObj, gameObject, "Button_FacebookLogin");
    }

    //------------------------------------------------------------------------------
    private void SetLoginUIData()
    {
        // Tip =  -> Your progress only saved in this device.
        m_TipLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Login_Tip2);

        // -> 구글 Drive에 저장.
        m_GoogleLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Login_Google);

        // -> Game Center 명의로 Backup
        m_GameCenterLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Login_GameCenter);

        // -> 계정 없이 계속 진
        m_GuestLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Login_Guest);

        // -> 니케아 연동 - 영구 계정 저장
        m_BrirevanLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Login_Brirevan);

        // -> 페이스북 로그인
        m_FacebookLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Login_Facebook);

        // -> 카카오 톡 로그인
        m_KakaoLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Login_Kakao);
    }

    //------------------------------------------------------------------------------
    void SetUI()
    {
        // Only Google, Facebook and Guest are shown again. Game Center, Brirevan, Kakao and help
        // stay hidden.
        m_GoogleBtnObj.SetActive(true);

        // Labels for the hidden buttons were already filled by SetLoginUIData, so showing another
        // button here needs no extra text setup.
        m_FacebookBtnObj.SetActive(true);
        m_GuestBtnObj.SetActive(true);
    }

    //==============================================================================
	//  OnClick
    //==============================================================================
    
    //------------------------------------------------------------------------------
    void Button_GoogleLogin()
    {
        // Each button plays the click sound and then passes its login type to the popup, which
        // signs in through the login manager. The result is not handled here.
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        // The type passed here is the only thing that separates one button's request from
        // another's. The sign-in handling itself is shared in AccountChoicePopup.
        m_AccountPopup.Login(GLEnum.LoginType.GooglePlayID);
    }

    //------------------------------------------------------------------------------
    void Button_GameCenterLogin()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        // Reached only through its click message, which stays installed even though this button is
        // kept hidden.
        m_AccountPopup.Login(GLEnum.LoginType.GameCenterID);
    }

    //------------------------------------------------------------------------------
    void Button_FacebookLogin()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        // Facebook uses the same popup Login path as Google; only the login type differs.
        m_AccountPopup.Login(GLEnum.LoginType.FacebookID);
    }

    //------------------------------------------------------------------------------
    void Button_KakaoLogin()
    {
    }

    //------------------------------------------------------------------------------
    void Button_BrirevanLogin()
    {
    }

    //------------------------------------------------------------------------------
    void Button_GuestLogin()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        // Guest sign-in goes through the same Login call and loading overlay as the other account
        // types.
        m_AccountPopup.Login(GLEnum.LoginType.GuestID);
    }

    //------------------------------------------------------------------------------
    void GuestLoginCallBack(bool isOK)
    {
    }

    //------------------------------------------------------------------------------
    void Button_Help()
    {
    }
}
