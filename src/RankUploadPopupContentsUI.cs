/*
 * Fills the rank upload popup's contents and handles its OK and Cancel buttons. Start finds the
 * objects, wires the buttons, then sets the texts, in that order, because each step uses fields
 * the previous one set. m_RankUploadPopup must be assigned before Start runs. OK trims and checks
 * the name, then hands it to the popup's Upload; Cancel closes the popup.
 */
using UnityEngine;

//==============================================================================
// UIScript
//==============================================================================
[AddComponentMenu("Project/Popup/RankUploadPopup/RankUploadPopupContentsUI")]
public class RankUploadPopupContentsUI : MonoBehaviour
{
    //------------------------------------------------------------------------------
    public RankUploadPopup m_RankUploadPopup;

    private GameObject m_OKButtonObj;
    private GameObject m_CancelButtonObj;

    private UILabel m_ScoreTitleLabel;
    private UILabel m_ScoreLabel;
    private UILabel m_NameTitleLabel;
    private UIInput m_NameInput;
    private UILabel m_OKButtonLabel;
    private UILabel m_CancelButtonLabel;

    //==============================================================================
	//  Init
    //==============================================================================
    void Start()
    {
        FindGameObjects();
        InitScripts();
        SetUIData();
    }

    //------------------------------------------------------------------------------
    void FindGameObjects()
    {
        // Every path below is relative to this anchor; a missing child makes Find return null, and
        // the next access throws.
        Transform anchorTrans = transform.Find("Anchor_MM/Offset/Anchor_M");

        m_ScoreTitleLabel = anchorTrans.Find("ScoreUI/LabelOffset/TitleLabel").GetComponent<UILabel>();
        m_ScoreLabel = anchorTrans.Find("ScoreUI/LabelOffset/ScoreLabel").GetComponent<UILabel>();
        m_NameTitleLabel = anchorTrans.Find("NameUI/LabelOffset/TitleLabel").GetComponent<UILabel>();
        m_NameInput = anchorTrans.Find("NameUI/Input").GetComponent<UIInput>();

        m_OKButtonObj = anchorTrans.Find("ButtonUI/OK").gameObject;
        m_CancelButtonObj = anchorTrans.Find("ButtonUI/Cancel").gameObject;
        m_OKButtonLabel = m_OKButtonObj.transform.Find("LabelOffset/BtnLabel").GetComponent<UILabel>();
        m_CancelButtonLabel = m_CancelButtonObj.transform.Find("LabelOffset/BtnLabel").GetComponent<UILabel>();
    }

    //------------------------------------------------------------------------------
    void InitScripts()
    {
        // The handler names are passed as strings, so renaming OnOKBtnClick or OnCancelBtnClick
        // breaks the buttons unless these strings change too.
        GL.Inst.InstallButtonMsg(m_OKButtonObj, gameObject, "OnOKBtnClick");
        GL.Inst.InstallButtonMsg(m_CancelButtonObj, gameObject, "OnCancelBtnClick");
    }

    //------------------------------------------------------------------------------
    void SetUIData()
    {
        m_ScoreTitleLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.RankScore);
        // Groups thousands and keeps at least one digit: under a comma-grouping culture, 1234567
        // shows as 1,234,567 and 0 shows as 0.
        m_ScoreLabel.text = m_RankUploadPopup.Score.ToString("#,##0");
        m_NameTitleLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.RankNickName);
        m_OKButtonLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OK);
        m_CancelButtonLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Cancel);

        // The name starts as the one given in the story, else the signed-in account's name.
        string defaultName = DM.Inst.UserInfoData.NickName;
        m_NameInput.value = string.IsNullOrEmpty(defaultName) ? GL.Inst.LoginMgr.UserName : defaultName;
    }

    //==============================================================================
    //  OnClick
    //==============================================================================
    void OnOKBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

        // A null input value becomes empty, and surrounding spaces are trimmed, so "  abc  " is
        // checked and sent as "abc".
        string userName = m_NameInput.value == null ? string.Empty : m_NameInput.value.Trim();
        // A rejected name shows an alert and leaves the popup open without sending anything.
        if (StringUtil.InputStringValidate(userName) == false)
        {
            GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidInputFilterTitle, GLEnum.MessageStringType.InvalidInputFilterMessage);
            return;
        }

        // From here the popup shows the loading popup and sends; this UI does nothing more until
        // the callback closes the popup or shows the error.
        m_RankUploadPopup.Upload(userName);
    }

    //------------------------------------------------------------------------------
    void OnCancelBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
        // Closes without uploading, and RankedMyPoint is left unchanged.
        m_RankUploadPopup.On_HidePopup();
    }
}
