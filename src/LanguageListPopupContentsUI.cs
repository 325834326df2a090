/*
 * Builds and drives the contents of the language popup. Start finds the child objects, wires the
 * OK and Cancel buttons, sets the localized labels, then clones the hidden item template once per
 * supported language into a vertical list. Each row's LanguageListItemUI reports clicks back
 * through SelectLanguageData, which stores the choice on the owning LanguageListPopup and
 * refreshes every row's check mark. OK saves the choice into the config, reloads local strings and
 * closes the popup with IsOK set; Cancel closes it with IsOK cleared.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[AddComponentMenu("Project/Popup/ServerListPopup/LanguageListPopupContentsUI")]
public class LanguageListPopupContentsUI : MonoBehaviour 
{
    #region Variables (Private Inspector)
    // Property Settings
    public LanguageListPopup m_LanguageListPopup;
    public UIPanel m_LanguageListPopupPanel;
    /// <summary>
    /// Assigned by LanguageListPopup before Start runs. SetLanguageListItem iterates it, so it must
    /// not be null by then.
    /// </summary>
    public SystemLanguage[] m_SupportLanguage;

    // Inspector Reference
    private GameObject m_AnchorMObj;
    private GameObject m_LanguageListUIObj;
    private GameObject m_ItemTitleObj;
    private GameObject m_TitleCheckLabelObj;
    private GameObject m_TitleNameLabelObj;
    private GameObject m_ItemPanelObj;
    private GameObject m_ItemSrcObj;
    private GameObject m_ItemBGSpriteObj;
    private GameObject m_ButtonUIObj;
    private GameObject m_OKButtonObj;
    private GameObject m_OKButtonLabelObj;
    private GameObject m_CancelButtonObj;
    private GameObject m_CancelButtonLabelObj;

    private UILabel m_TitleCheckLabel;
    private UILabel m_TitleNameLabel;
    private UIPanel m_ItemPanel;
    private UIScrollView m_ItemDraggablePanel;
    private BoxCollider m_ItemBGBoxCollider;
    private UILabel m_OKButtonLabel;
    private UILabel m_CancelButtonLabel;
    #endregion
    #region Variables (Private)
    /// <summary>
    /// Created in Awake so SelectLanguageData can iterate it even before any rows exist.
    /// </summary>
    private List<LanguageListItemUI> m_LanguageListItemUIList;
    #endregion
    #region Initialize Methods
    void Awake()
    {
        m_LanguageListItemUIList = new List<LanguageListItemUI>();
    }

    /// <summary>
    /// Order matters: SetUIData and SetLanguageListItem use references found by FindGameObjects,
    /// and the rows need the template object and collider size looked up there.
    /// </summary>
    void Start()
    {
        FindGameObjects();
        InitScripts();
        SetUIData();
        SetLanguageListItem();
    }
    #endregion
    #region Properties
    public SystemLanguage SelectedLanguageData
    {
        get { return m_LanguageListPopup.SelectedLanguageData; }
        set { m_LanguageListPopup.SelectedLanguageData = value; }
    }
    #endregion
    #region Methods (Public)
    /// <summary>
    /// Stores the choice on the popup, then asks every row to recompute its check mark. Each row
    /// shows the mark only when its language equals the new selection, so one click moves the mark.
    /// </summary>
    public void SelectLanguageData(SystemLanguage languageData)
    {
        SelectedLanguageData = languageData;

        foreach (LanguageListItemUI itemLanguageUI in m_LanguageListItemUIList)
        {
            itemLanguageUI.UpdateUIData();
        }
    }
    #endregion
    #region Methods (Private)
    private void FindGameObjects()
    {
        // Anchor M
        m_AnchorMObj = this.transform.Find("Anchor_MM/Offset/Anchor_M").gameObject;

        // LanguageListUI
        m_LanguageListUIObj = m_AnchorMObj.transform.Find("LanguageListUI").gameObject;

        // ButtonUI
        m_ButtonUIObj = m_AnchorMObj.transform.Find("ButtonUI").gameObject;

        // LanguageListUI
        m_ItemTitleObj = m_LanguageListUIObj.transform.Find("ItemTitle").gameObject;
        m_TitleCheckLabelObj = m_ItemTitleObj.transform.Find("LabelOffset/CheckLabel").gameObject;
        m_TitleNameLabelObj = m_ItemTitleObj.transform.Find("LabelOffset/NameLabel").gameObject;
        m_ItemPanelObj = m_LanguageListUIObj.transform.Find("ItemPanel").gameObject;
        m_ItemSrcObj = m_ItemPanelObj.transform.Find("LanguageItemUI").gameObject;
        m_ItemBGSpriteObj = m_ItemSrcObj.transform.Find("BGSprite").gameObject;

        // ButtonUI
        m_OKButtonObj = m_ButtonUIObj.transform.Find("OK").gameObject;
        m_OKButtonLabelObj = m_OKButtonObj.transform.Find("LabelOffset/BtnLabel").gameObject;
        m_CancelButtonObj = m_ButtonUIObj.transform.Find("Cancel").gameObject;
        m_CancelButtonLabelObj = m_CancelButtonObj.transform.Find("LabelOffset/BtnLabel").gameObject;

        m_TitleCheckLabel = m_TitleCheckLabelObj.GetComponent<UILabel>();
        m_TitleNameLabel = m_TitleNameLabelObj.GetComponent<UILabel>();
        m_ItemPanel = m_ItemPanelObj.GetComponent<UIPanel>();
        m_ItemDraggablePanel = m_ItemPanelObj.GetComponent<UIScrollView>();
        m_ItemBGBoxCollider = m_ItemBGSpriteObj.GetComponent<BoxCollider>();
        m_OKButtonLabel = m_OKButtonLabelObj.GetComponent<UILabel>();
        m_CancelButtonLabel = m_CancelButtonLabelObj.GetComponent<UILabel>();

        // Keeps the scrolling item panel one depth above the popup panel so the rows draw over it.
        // The template row is then hidden; it serves only as the source for clones.
        m_ItemPanel.depth = m_LanguageListPopupPanel.depth + 1;

        // Set Hide Object
        m_ItemSrcObj.SetActive(false);
    }

    /// <summary>
    /// Both buttons send messages to this object by method name, so renaming OnOKBtnClick or
    /// OnCancelBtnClick silently disconnects them.
    /// </summary>
    private void InitScripts()
    {
        // OKButton
        GL.Inst.InstallButtonMsg(m_OKButtonObj, gameObject, "OnOKBtnClick");

        // CancelButton
        GL.Inst.InstallButtonMsg(m_CancelButtonObj, gameObject, "OnCancelBtnClick");
    }

    private void SetUIData()
    {
        // ButtonUI
        m_OKButtonLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Lang_Change);
        m_CancelButtonLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Cancel);

        // LanguageListUI
        m_TitleCheckLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Lang_TitleSelect);
        m_TitleNameLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Lang_TitleLanguage);
    }

    private void SetLanguageListItem()
    {
        // LanguageListItem 데이타 초기화
        GameObject itemObj = null;
        Vector3 itemPos = Vector3.zero;
        LanguageListItemUI itemUI = null;

        // Row height is the template background's local Y scale times its collider height; for
        // example, scale 1 and size 60 gives 60.
        float itemBGSpriteHeight = (m_ItemBGSpriteObj.transform.localScale.y * m_ItemBGBoxCollider.size.y);

        // 지원 언어 리스트 초기화
        List<SystemLanguage> sortedLanguageInfoList = new List<SystemLanguage>();
        // Copies the supported languages in array order with no sorting, so the rows follow the
        // array.
        foreach(SystemLanguage language in m_SupportLanguage)
        {
            sortedLanguageInfoList.Add(language);
        }

        // 언어 아이템 리스트 설정
        int languageItemCount = sortedLanguageInfoList.Count;
        for (int i = 0; i < languageItemCount; ++i)
        {
            itemObj = GameObject.Instantiate(m_ItemSrcObj) as GameObject;
            itemObj.transform.parent = m_ItemSrcObj.transform.parent;
            // The clone is kept inactive while LanguageListItemUI is added, because Unity defers
            // Awake on an inactive object. Awake therefore runs at SetActive(true) below, after
            // m_ContentsUI, the language and its name are set, and it can read them.
            itemObj.SetActive(false);
            itemPos = m_ItemSrcObj.transform.localPosition;
            // Row i sits i row heights below the template, so with a height of 60, row 2 lands 120
            // lower.
            itemPos.y -= (itemBGSpriteHeight * i);
            itemObj.transform.localPosition = itemPos;
            itemObj.transform.localScale = m_ItemSrcObj.transform.localScale;

            itemUI = itemObj.AddComponent<LanguageListItemUI>();
            itemUI.m_ContentsUI = this;

            itemUI.m_LanguageData = sortedLanguageInfoList[i];
            itemUI.m_LangNativeName = GetLangNativeName(sortedLanguageInfoList[i]);

            m_LanguageListItemUIList.Add(itemUI);

            itemObj.SetActive(true);
        }

        // With only one supported language, that language is preselected so its row shows checked
        // without a click.
        if(sortedLanguageInfoList.Count == 1)
        {
            SelectLanguageData(sortedLanguageInfoList[0]);
        }

        // LanguageList Panel 위치 초기화
        m_ItemDraggablePanel.ResetPosition();
    }

    /// <summary>
    /// Choosing the language already in ConfigData.LanguageCode shows an alert and leaves the popup
    /// open. Otherwise both the active and saved codes take the selection and local strings are
    /// reloaded for it. IsOK is set before ClosePopup so that LanguageListPopup.DestroyPopup fires
    /// its ending callback.
    /// </summary>
    private void OnOKBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        // 동일 언어로 변경할 경우
        if (SelectedLanguageData == DM.Inst.ConfigData.LanguageCode)
        {
            GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.CantChangeLanguageTitle, GLEnum.MessageStringType.CantChangeLanguageMessage);
            return;
        }

        GL.Inst.ShowLoadingPopup();

        DM.Inst.ConfigData.LanguageCode = DM.Inst.ConfigData.SavedLanguageCode = SelectedLanguageData;

        GL.Inst.LocalStringMgr.ReSetting(SelectedLanguageData);
        GL.Inst.HideLoadingPopup();

        // 팝업 닫기

        m_LanguageListPopup.IsOK = true;
        m_LanguageListPopup.ClosePopup();
    }

    /// <summary>
    /// On success, closes the popup with IsOK set. On failure, restores LanguageCode from
    /// SavedLanguageCode and shows an alert, leaving the popup open. The loading popup is hidden in
    /// both cases.
    /// </summary>
    private void LoadServerStringCallBack(bool isOK)
    {
        GL.Inst.HideLoadingPopup();

        if (isOK == true)
        {
            // 팝업 닫기
            m_LanguageListPopup.IsOK = true;
            m_LanguageListPopup.ClosePopup();
        }
        else
        {
            DM.Inst.ConfigData.LanguageCode = DM.Inst.ConfigData.SavedLanguageCode;
            GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.FailChangeLanguageTitle, GLEnum.MessageStringType.FailChangeLanguageMessage);
        }

    }

    /// <summary>
    /// Clearing IsOK before closing keeps DestroyPopup from running the ending callback; the
    /// selection stored on the popup is not reverted here.
    /// </summary>
    private void OnCancelBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        // 팝업 닫기
        m_LanguageListPopup.IsOK = false;
        m_LanguageListPopup.ClosePopup();
    }

    /// <summary>
    /// Supplies each row's label text. Each listed language maps to a fixed native-script label;
    /// Unknown and any language without a case return an empty string, which leaves that row's name
    /// blank.
    /// </summary>
    public string GetLangNativeName(SystemLanguage lang)
    {
        switch (lang)
        {
            case SystemLanguage.Afrikaans: { return "Afrikaans"; }
            case SystemLanguage.Arabic: { return "العربية"; }
            case SystemLanguage.Basque: { return "euskara"; }
            case SystemLanguage.Belarusian: { return "беларуская"; }
            case SystemLanguage.Bulgarian: { return "български"; }
            case SystemLanguage.Catalan: { return "català"; }
            case SystemLanguage.Chinese: { return "中文"; }
            case SystemLanguage.Czech: { return "čeština"; }
            case SystemLanguage.Danish: { return "dansk"; }
            case SystemLanguage.Dutch: { return "Nederlands"; }
            case SystemLanguage.English: { return "English"; }
            case SystemLanguage.Estonian: { return "eesti"; }
            case SystemLanguage.Faroese: { return "føroyskt"; }
            case SystemLanguage.Finnish: { return "suomi"; }
            case SystemLanguage.French: { return "Français"; }
            case SystemLanguage.German: { return "Deutsch"; }
            case SystemLanguage.Greek: { return "Ελληνικά"; }
            case SystemLanguage.Hebrew: { return "עברית\u200E"; }
            case SystemLanguage.Hungarian: { return "magyar"; }
            case SystemLanguage.Icelandic: { return "íslenska"; }
            case SystemLanguage.Indonesian: { return "Indonesia"; }
            case SystemLanguage.Italian: { return "italiano"; }
            case SystemLanguage.Japanese: { return "日本語"; }
            case SystemLanguage.Korean: { return "한국어"; }
            case SystemLanguage.Latvian: { return "latviešu"; }
            case SystemLanguage.Lithuanian: { return "lietuvių"; }
            case SystemLanguage.Norwegian: { return "nynorsk"; }
            case SystemLanguage.Polish: { return "polski"; }
            case SystemLanguage.Portuguese: { return "português"; }
            case SystemLanguage.Romanian: { return "română"; }
            case SystemLanguage.Russian: { return "русский"; }
            case SystemLanguage.SerboCroatian: { return "српски"; }
            case SystemLanguage.Slovak: { return "slovenčina"; }
            case SystemLanguage.Slovenian: { return "slovenščina"; }
            case SystemLanguage.Spanish: { return "Español"; }
            case SystemLanguage.Swedish: { return "svenska"; }
            case SystemLanguage.Thai: { return "ไทย"; }
            case SystemLanguage.Turkish: { return "Türkçe"; }
            case SystemLanguage.Ukrainian: { return "українська"; }
            case SystemLanguage.Vietnamese: { return "Tiếng Việt"; }
            case SystemLanguage.Unknown: { return string.Empty; }

        }

        return string.Empty;
    }
    #endregion

    /// <summary>
    /// One row of the list. Its three public fields must be set before the object is activated,
    /// since Awake reads them to fill the label and the check mark.
    /// </summary>
    class LanguageListItemUI : MonoBehaviour
    {
        #region Variables (Public)
        // Property Setting
        public LanguageListPopupContentsUI m_ContentsUI;
        public SystemLanguage m_LanguageData;
        public string m_LangNativeName;
        #endregion
        #region Variables (Private Inspector)
        // Inspector Reference
        private GameObject m_BGSpriteObj;
        private GameObject m_CheckBoxObj;
        private GameObject m_CheckFGSpriteObj;
        private GameObject m_NameLabelObj;
        private UILabel m_NameLabel;
        #endregion
        #region Initialize Methods
        /// <summary>
        /// Called by SelectLanguageData after the selection changes, to refresh only the check mark
        /// and not the label.
        /// </summary>
        public void UpdateUIData()
        {
            SetUpdateUIData();
        }

        void Awake()
        {
            FindGameObject();
            InitScripts();
            SetUIData();
        }
        #endregion
        #region Methods (Private)
        private void FindGameObject()
        {
            // Inspector Reference
            m_BGSpriteObj = transform.Find("BGSprite").gameObject;
            m_CheckBoxObj = transform.Find("CheckBox").gameObject;
            m_CheckFGSpriteObj = m_CheckBoxObj.transform.Find("FGSprite").gameObject;
            m_NameLabelObj = transform.Find("LabelOffset/NameLabel").gameObject;
            m_NameLabel = m_NameLabelObj.GetComponent<UILabel>();
        }

        /// <summary>
        /// Both the row background and the check box route clicks to OnCheckBoxClick, so tapping
        /// anywhere on the row selects it.
        /// </summary>
        private void InitScripts()
        {
            // BGSprite
            GL.Inst.InstallButtonMsg(m_BGSpriteObj, gameObject, "OnCheckBoxClick");

            // CheckBox
            GL.Inst.InstallButtonMsg(m_CheckBoxObj, gameObject, "OnCheckBoxClick");
        }

        private void SetUIData()
        {
            m_NameLabel.text = m_LangNativeName;

            SetUpdateUIData();
        }

        private void SetUpdateUIData()
        {
            // The check sprite shows only when this row's language equals the popup's
            // SelectedLanguageData, read through m_ContentsUI. With the default Unknown, no row is
            // checked.
            m_CheckFGSpriteObj.SetActive(m_ContentsUI.SelectedLanguageData == m_LanguageData);
        }

        /// <summary>
        /// Plays the button sound, then hands the row's language to the contents UI, which updates
        /// the popup and every row.
        /// </summary>
        private void OnCheckBoxClick()
        {
            GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

            m_ContentsUI.SelectLanguageData(m_LanguageData);
        }
        #endregion
    }
}
