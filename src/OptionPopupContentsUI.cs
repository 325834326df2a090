/*
 * Runs the option rows inside OptionPopup: music, sound effects and vibration switches, plus a
 * language row. At start it finds each row, wires its click handler, writes the row labels, and
 * shows check marks from the saved config. Each switch click flips its flag in DM.Inst.ConfigData,
 * applies the change (sound state, or GL's vibration flag), and redraws the check marks. The
 * language row hands off to the popup through the m_OptionPopup back-reference, which OptionPopup
 * sets when it adds this script.
 */
using UnityEngine;

//==============================================================================
// UIScript
//==============================================================================
[AddComponentMenu("Project/Popup/OptionPopup/OptionPopupContentsUI")]
public class OptionPopupContentsUI : MonoBehaviour
{
    //------------------------------------------------------------------------------
    public OptionPopup m_OptionPopup;

    /// <summary>
    /// Row roots. Each one is also the click target wired in InitScripts.
    /// </summary>
    private GameObject m_BGMObj;
    private GameObject m_EFMObj;
    private GameObject m_VibrateObj;
    private GameObject m_LanguageObj;

    // 켜짐 표시
    private GameObject m_BGMCheckObj;
    private GameObject m_EFMCheckObj;
    private GameObject m_VibrateCheckObj;

    private UILabel m_BGMLabel;
    private UILabel m_EFMLabel;
    private UILabel m_VibrateLabel;
    private UILabel m_LanguageLabel;

    //==============================================================================
	//  Init
    //==============================================================================
    void Start()
    {
        // Lookups must come first, since the next three steps all use the found objects.
        // UpdateUIData runs last so the marks mirror the saved settings.
        FindGameObjects();
        InitScripts();
        SetUIData();
        UpdateUIData();
    }

    //------------------------------------------------------------------------------
    void FindGameObjects()
    {
        // Each row has the same layout: CheckBox/FGSprite for a switch, LabelOffset/NameLabel.
        Transform listTrans = transform.Find("Anchor_MM/Offset/Anchor_M/OptionListUI");

        m_BGMObj = listTrans.Find("BGM").gameObject;
        m_EFMObj = listTrans.Find("EFM").gameObject;
        m_VibrateObj = listTrans.Find("Vibrate").gameObject;
        m_LanguageObj = listTrans.Find("Language").gameObject;

        // The FGSprite under each CheckBox is the check mark; only its active state ever changes.
        m_BGMCheckObj = m_BGMObj.transform.Find("CheckBox/FGSprite").gameObject;
        m_EFMCheckObj = m_EFMObj.transform.Find("CheckBox/FGSprite").gameObject;
        m_VibrateCheckObj = m_VibrateObj.transform.Find("CheckBox/FGSprite").gameObject;

        m_BGMLabel = m_BGMObj.transform.Find("LabelOffset/NameLabel").GetComponent<UILabel>();
        m_EFMLabel = m_EFMObj.transform.Find("LabelOffset/NameLabel").GetComponent<UILabel>();
        m_VibrateLabel = m_VibrateObj.transform.Find("LabelOffset/NameLabel").GetComponent<UILabel>();
        m_LanguageLabel = m_LanguageObj.transform.Find("LabelOffset/NameLabel").GetComponent<UILabel>();
    }

    //------------------------------------------------------------------------------
    void InitScripts()
    {
        // Handlers are named by string, so these names must stay in step with the OnClick methods
        // below.
        GL.Inst.InstallButtonMsg(m_BGMObj, gameObject, "OnBGMClick");
        GL.Inst.InstallButtonMsg(m_EFMObj, gameObject, "OnEFMClick");
        GL.Inst.InstallButtonMsg(m_VibrateObj, gameObject, "OnVibrateClick");
        GL.Inst.InstallButtonMsg(m_LanguageObj, gameObject, "OnLanguageClick");
    }

    //------------------------------------------------------------------------------
    void SetUIData()
    {
        // Labels are written once at start from the button strings of the current language.
        m_BGMLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptSoundBGM);
        m_EFMLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptSoundEFM);
        m_VibrateLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptVibrate);
        m_LanguageLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OptChangeLanguage);
    }

    //------------------------------------------------------------------------------
    void UpdateUIData()
    {
        // A check mark is visible exactly when its flag is true.
        m_BGMCheckObj.SetActive(DM.Inst.ConfigData.BGMOn);
        m_EFMCheckObj.SetActive(DM.Inst.ConfigData.EFMOn);
        m_VibrateCheckObj.SetActive(DM.Inst.ConfigData.VibrateOn);
    }

    //==============================================================================
    //  OnClick
    //==============================================================================
    void OnBGMClick()
    {
        // The flag flips first, and UpdateSoundState applies it before the click sound is played.
        // The marks are redrawn last.
        DM.Inst.ConfigData.BGMOn = !DM.Inst.ConfigData.BGMOn;
        GL.Inst.SoundMgr.UpdateSoundState();
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        UpdateUIData();
    }

    //------------------------------------------------------------------------------
    void OnEFMClick()
    {
        DM.Inst.ConfigData.EFMOn = !DM.Inst.ConfigData.EFMOn;
        GL.Inst.SoundMgr.UpdateSoundState();
        // Played after the switch, so it is heard only when effects were just turned on.
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        UpdateUIData();
    }

    //------------------------------------------------------------------------------
    void OnVibrateClick()
    {
        // Unlike the sound rows, the click sound plays before the switch, so the setting does not
        // affect it.
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        // GL keeps its own copy read at launch, so both are switched.
        DM.Inst.ConfigData.VibrateOn = !DM.Inst.ConfigData.VibrateOn;
        GL.Inst.VibrateOn = DM.Inst.ConfigData.VibrateOn;
        // Called after both flags hold the new value, so it runs with the updated setting.
        GL.Inst.Vibrate();
        UpdateUIData();
    }

    //------------------------------------------------------------------------------
    void OnLanguageClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        // Uses the back-reference, so this row works only once OptionPopup has set m_OptionPopup.
        m_OptionPopup.ShowLanguageListPopup();
    }
}
