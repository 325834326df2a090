/*
 * Opens a fixed 500 by 580 language-choice popup. It instantiates the LanguageListPopup prefab
 * under the game UI root, attaches LanguageListPopupContentsUI to its ContentsUI child, and hands
 * that component this popup, the panel and the supported-language array. The contents component
 * writes the chosen language back through SelectedLanguageData and sets IsOK before closing. On
 * destruction the ending callback runs only when IsOK is true, so a cancel closes without it.
 */
using UnityEngine;

public class LanguageListPopup : MiniFramePopupBase
{
    #region Constants (Private)
    private const float POPUP_WIDTH = 500.0f;
    private const float POPUP_HEIGHT = 580.0f;
    #endregion
    #region Variables (Private)
    private GameObject m_ContentsUIObj;

    private LanguageListPopupContentsUI m_ContentsUI;

    /// <summary>
    /// Starts as the SourceLocalString.SUPPORT_LANGUAGE array itself, and that same reference is
    /// handed to the contents UI, which lists the languages in this order.
    /// </summary>
    private SystemLanguage[] m_SupportLanguage = SourceLocalString.SUPPORT_LANGUAGE;

    private System.Action m_LanguageListEndingCallBack = null;

    /// <summary>
    /// Stays Unknown until a row is clicked or the list holds exactly one language; the contents UI
    /// reads and writes it through its own SelectedLanguageData.
    /// </summary>
    private SystemLanguage m_SelectedLanguageData = SystemLanguage.Unknown;

    private bool m_IsOK = false;
    #endregion
    #region Variables (Public)
    public OptionPopup m_OptionPopup;
    #endregion
    #region Properties
    public SystemLanguage[] SupportLangData
    {
        get { return m_SupportLanguage; }
        private set { m_SupportLanguage = value; }
    }

    public System.Action LanguageListEndingCallBack
    {
        get { return m_LanguageListEndingCallBack; }
        set { m_LanguageListEndingCallBack = value; }
    }

    public SystemLanguage SelectedLanguageData
    {
        get { return m_SelectedLanguageData; }
        set { m_SelectedLanguageData = value; }
    }

    public bool IsOK
    {
        set { m_IsOK = value; }
    }
    #endregion
    #region Methods (Public)
    public override void LateLoadPopup()
    {
        base.LateLoadPopup();
    }

    public override void DestroyPopup()
    {
        // 팝업이 제거될 때 종료 콜백 함수를 호출해준다.
        if (m_IsOK && m_LanguageListEndingCallBack != null)
        {
            m_LanguageListEndingCallBack();
            // Cleared after the call so a second DestroyPopup cannot run the callback twice.
            m_LanguageListEndingCallBack = null;
        }

        base.DestroyPopup();
    }
    #endregion
    #region Methods (Protected)
    protected override void InitVariables()
    {
        base.InitVariables();

        m_PopupWidth = POPUP_WIDTH;
        m_PopupHeight = POPUP_HEIGHT;
    }

    protected override void FindGameObjects()
    {
        // Popup Root
        m_PopupRootObj = Object.Instantiate(Resources.Load("Prefabs/Popup/LanguageListPopup")) as GameObject;
        m_PopupRootObj.transform.parent = GL.Inst.GameUIRootObj.transform; ;

        // Popup Panel
        m_PopupPanelObj = m_PopupRootObj.transform.Find("PopupPanel").gameObject;

        // ContentsUI
        m_ContentsUIObj = m_PopupPanelObj.transform.Find("ContentsUI").gameObject;

        base.FindGameObjects();
    }

    /// <summary>
    /// Relies on FindGameObjects having set m_ContentsUIObj first. The component's fields are
    /// assigned right after AddComponent, before its Start builds the list from them.
    /// </summary>
    protected override void InitScripts()
    {
        // ContentsUI
        m_ContentsUI = m_ContentsUIObj.AddComponent<LanguageListPopupContentsUI>();
        m_ContentsUI.m_LanguageListPopup = this;
        m_ContentsUI.m_LanguageListPopupPanel = m_PopupPanel;
        m_ContentsUI.m_SupportLanguage = m_SupportLanguage;

        base.InitScripts();
    }

    protected override void SetCommonFrameUIData()
    {
        m_CommonFrameUI.Title = GL.Inst.LocalStringMgr.GetPopupTitle(GLEnum.PopupType.LanguageListPopup);
    }

    /// <summary>
    /// Empty override: a background click triggers no action here, and closing is left to the OK
    /// and Cancel buttons.
    /// </summary>
    protected override void OnBGClick()
    {
    }
    #endregion
}
