/*
 * Shows a configurable alert or confirm dialog and reports the user's choice through one callback.
 * Callers set the write-only properties first. FindGameObjects then instantiates the AlertPopup
 * prefab under the game UI root, looks up each content section and hides them all. InitScripts
 * attaches the button component plus one section component chosen by the popup type, and hands
 * each the stored texts and layout objects. OK and Cancel record the choice in a flag and hide the
 * popup, and DestroyPopup passes that flag to the callback once; any close that skips the buttons
 * reports false, because the flag starts false.
 */
using UnityEngine;
using System;

public class AlertPopup : ScalablePopupBase
{
    //============================================================
    //Public Variables
    public enum AlertType
    {
        None = -1,
        Alert,
        Confirm,
        AlertExact,
        ConfirmExact,
        AlertTip,
        ConfirmTip,
        AlertWithHero,
        ConfirmWithHero,
        AlertResourceReq,
        ConfirmResourceReq,
        Banner
    }

    /// <summary>
    /// This class only stores this value and forwards it, with m_AutoConfirmSeconds, to the button
    /// component.
    /// </summary>
    public enum AutoConfirmType
    {
        None = -1,
        OK,
        Cancel
    }

    //============================================================
    //Private Variables
    GameObject m_TitleUIObj;
    GameObject m_TitleLabelObj;
    GameObject m_ButtonUIObj;
    GameObject m_BGSpriteObj;
    GameObject m_SimpleUIObj;
    GameObject m_HeroUIObj;
    GameObject m_DetailUIObj;
    GameObject m_TipUIObj;
    GameObject m_ResourceReqUIObj;
    GameObject m_BannerUIObj;

    UISprite m_BGSprite;
    UILabel m_TitleLabel;

    AlertPopupSimpleUI m_SimpleUI;
    AlertPopupWithHeroUI m_HeroUI;
    AlertPopupDetailUI m_DetailUI;
    AlertPopupTipUI m_TipUI;
    AlertPopupResourceReqUI m_ResourceReqUI;
    AlertPopupBannerUI m_BannerUI;
    AlertPopupButtonUI m_ButtonUI;

    /// <summary>
    /// Invoked at most once, from DestroyPopup, with whether OK was pressed, and then cleared.
    /// </summary>
    Action<bool> m_AlertPopupCallBack = null;
    AlertType m_PopupType = AlertType.Alert;
    string m_TitleText = string.Empty;
    string m_MsgText = string.Empty;
    string m_DetailMsgText = string.Empty;
    string m_OkBtnText = string.Empty;
    string m_CancelBtnText = string.Empty;
    SpriteMessageData m_SpriteMsgData = null;
    SpriteMessageData[] m_SpriteMsgDataList = null;
    string m_BannerImageName = string.Empty;
    /// <summary>
    /// Starts false and is set only by the two button handlers, so any close that bypasses them
    /// reports false to the callback.
    /// </summary>
    bool m_BtnOKClicked = false;
    float m_AutoConfirmSeconds = 0.0f;
    AutoConfirmType m_AutoConfirmType = AutoConfirmType.None;

    //============================================================
    //Public Properties
    public Action<bool> AlertPopupCallBack { get { return m_AlertPopupCallBack; } set { m_AlertPopupCallBack = value; } }
    public AlertType PopupType { set { m_PopupType = value; } }
    public string Title { set { m_TitleText = value; } }
    public string Message { set { m_MsgText = value; } }
    public string DetailMsgText { set { m_DetailMsgText = value; } }
    public string OkBtnText { set { m_OkBtnText = value; } }
    public string CancelBtnText { set { m_CancelBtnText = value; } }
    public string BannerImageName { set { m_BannerImageName = value; } }
    public float AutoConfirmSeconds { set { m_AutoConfirmSeconds = value; } }
    public AutoConfirmType ConfirmType { set { m_AutoConfirmType = value; } }

    //============================================================
    //Public Variables
    public bool isBGClick = false; // 터치배경 클릭

    //============================================================
    //System Functions
    public AlertPopup()
    {
        //Initial some variables
        m_AlertPopupCallBack = null;
        // Repeats the field-initializer defaults; with no type set, the popup uses the simple
        // Alert layout.
        m_PopupType = AlertType.Alert;
        m_TitleText = string.Empty;
        m_MsgText = string.Empty;
        m_DetailMsgText = string.Empty;
        m_OkBtnText = string.Empty;
        m_CancelBtnText = string.Empty;
        m_BannerImageName = string.Empty;
        m_BtnOKClicked = false;
        m_AutoConfirmSeconds = 0.0f;
        m_AutoConfirmType = AutoConfirmType.None;
    }

    public override void LoadPopup()
    {
        //Align Parent
        base.LoadPopup();
    }

    public override void LateLoadPopup()
    {
        //Call Initial Functions
        PopupType = m_PopupType;
        Title = m_TitleText;
        Message = m_MsgText;

        //Call Finialize Scripts
        base.LateLoadPopup();
    }

    public override void DestroyPopup()
    {
        // The callback runs before the base teardown and is then nulled, so a repeated
        // DestroyPopup cannot report the result twice.
        if (null != m_AlertPopupCallBack)
        {
            m_AlertPopupCallBack(m_BtnOKClicked);
            m_AlertPopupCallBack = null;
        }
        base.DestroyPopup();
    }

    //============================================================
    //Events Listeners
    public void OnBtnOKClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        // The flag must be set before hiding, because DestroyPopup reads it later to report the
        // result.
        m_BtnOKClicked = true;
        HidePopup();
    }

    public void OnBtnCancelClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        // Cancel writes false explicitly, so it wins even if OK was pressed earlier on the same
        // instance.
        m_BtnOKClicked = false;
        HidePopup();
    }

    //============================================================
    //Private Functions

    protected override void FindGameObjects()
    {
        // Every path below is a fixed child path in the prefab; Transform.Find returns null for a
        // missing child, so a renamed node throws NullReferenceException at .gameObject.
        m_PopupRootObj = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/Popup/AlertPopup")) as GameObject;
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform;

        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;
        m_TitleUIObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/TitleUI").gameObject;
        m_TitleLabelObj = m_TitleUIObj.transform.Find("LabelOffset/TitleLabel").gameObject;
        m_ButtonUIObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/ButtonUI").gameObject;
        m_BGSpriteObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/Sprites/BGSprite").gameObject;
        m_SimpleUIObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/SimpleUI").gameObject;
        m_HeroUIObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/HeroUI").gameObject;
        m_DetailUIObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/DetailUI").gameObject;
        m_TipUIObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/TipUI").gameObject;
        m_ResourceReqUIObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/ResourceReqUI").gameObject;
        m_BannerUIObj = m_PopupPanelObj.transform.Find("Anchor_MM/Offset/BannerUI").gameObject;

        //script 할당        
        m_BGSprite = m_BGSpriteObj.GetComponent<UISprite>();
        m_TitleLabel = m_TitleLabelObj.GetComponent<UILabel>();

        // All sections start inactive so that InitScripts can enable only the one that matches the
        // type.
        m_SimpleUIObj.SetActive(false);
        m_HeroUIObj.SetActive(false);
        m_DetailUIObj.SetActive(false);
        m_TipUIObj.SetActive(false);
        m_ResourceReqUIObj.SetActive(false);
        m_BannerUIObj.SetActive(false);
        m_ButtonUIObj.SetActive(false);

        //Call parent function
        base.FindGameObjects();
    }

    protected override void InitScripts()
    {
        // Depends on the objects found in FindGameObjects. Each component is added first and its
        // public fields are filled later in the same call. This works because Unity runs a
        // component's Start afterwards, not inside AddComponent.
        m_TitleLabel.text = m_TitleText;
        m_ButtonUI = m_ButtonUIObj.AddComponent<AlertPopupButtonUI>();
        m_ButtonUI.m_AlertPopup = this;
        m_ButtonUI.m_PopupType = m_PopupType;
        m_ButtonUI.m_OkBtnText = m_OkBtnText;
        m_ButtonUI.m_CancelBtnText = m_CancelBtnText;
        m_ButtonUI.m_AutoConfirmType = m_AutoConfirmType;
        m_ButtonUI.m_AutoConfirmSeconds = m_AutoConfirmSeconds;
        m_ButtonUIObj.SetActive(true);

        switch (m_PopupType)
        {
            case AlertType.Alert:
            case AlertType.Confirm:
                {
                    m_SimpleUI = m_SimpleUIObj.AddComponent<AlertPopupSimpleUI>();
                    m_SimpleUI.m_MsgText = m_MsgText;
                    m_SimpleUI.m_TitleUIObj = m_TitleUIObj;
                    m_SimpleUI.m_ButtonUIObj = m_ButtonUIObj;
                    m_SimpleUI.m_BGSprite = m_BGSprite;
                    m_SimpleUIObj.SetActive(true);
                }
                break;
            case AlertType.AlertExact:
            case AlertType.ConfirmExact:
                {
                    // Exact types show m_MsgText as the detail section's title and DetailMsgText
                    // as its body.
                    m_DetailUI = m_DetailUIObj.AddComponent<AlertPopupDetailUI>();
                    m_DetailUI.m_TitleUIObj = m_TitleUIObj;
                    m_DetailUI.m_ButtonUIObj = m_ButtonUIObj;
                    m_DetailUI.m_BGSprite = m_BGSprite;
                    m_DetailUI.m_TitleText = m_MsgText;
                    m_DetailUI.m_MsgText = m_DetailMsgText;
                    m_DetailUI.m_SpriteMsgDataList = m_SpriteMsgDataList;
                    m_DetailUIObj.SetActive(true);
                }
                break;
            case AlertType.AlertTip:
            case AlertType.ConfirmTip:
                {
                    // Tip types likewise put m_MsgText in the tip line and DetailMsgText in the
                    // body.
                    m_TipUI = m_TipUIObj.AddComponent<AlertPopupTipUI>();
                    m_TipUI.m_TitleUIObj = m_TitleUIObj;
                    m_TipUI.m_ButtonUIObj = m_ButtonUIObj;
                    m_TipUI.m_BGSprite = m_BGSprite;
                    m_TipUI.m_TipText = m_MsgText;
                    m_TipUI.m_MsgText = m_DetailMsgText;
                    m_TipUI.m_SpriteMsgDataList = m_SpriteMsgDataList;
                    m_TipUIObj.SetActive(true);
                    break;
                };
            case AlertType.AlertWithHero:
            case AlertType.ConfirmWithHero:
                {
                    // The hero section gets only the message, not the title, button or background
                    // objects that the other sections use for layout.
                    m_HeroUI = m_HeroUIObj.AddComponent<AlertPopupWithHeroUI>();
                    m_HeroUI.m_MsgText = m_MsgText;
                    m_HeroUIObj.SetActive(true);
                    break;
                };
            case AlertType.AlertResourceReq:
            case AlertType.ConfirmResourceReq:
                {
                    m_ResourceReqUI = m_ResourceReqUIObj.AddComponent<AlertPopupResourceReqUI>();
                    m_ResourceReqUI.m_SpriteMsgData = m_SpriteMsgData;
                    m_ResourceReqUI.m_MsgText = m_MsgText;
                    m_ResourceReqUIObj.SetActive(true);
                    break;
                }
            case AlertType.Banner:
                {
                    // The banner section gets the layout objects and the image name so it can size
                    // the background around the sprite.
                    m_BannerUI = m_BannerUIObj.AddComponent<AlertPopupBannerUI>();
                    m_BannerUI.m_MsgText = m_MsgText;
                    m_BannerUI.m_TitleUIObj = m_TitleUIObj;
                    m_BannerUI.m_BannerImageName = m_BannerImageName;
                    m_BannerUI.m_ButtonUIObj = m_ButtonUIObj;
                    m_BannerUI.m_BGSprite = m_BGSprite;
                    m_BannerUIObj.SetActive(true);
                    break;
                }

        }

        //Call parent function
        base.InitScripts();
    }

    protected override void OnBGClick()
    {
        if (isBGClick == true)
        {
            base.OnBGClick();
        }
        // isBGClick이 false면 터치배경 클릭 이벤트를 처리할 필요 없다
    }
}
