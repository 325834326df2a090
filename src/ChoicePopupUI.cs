/*
 * Lays out and wires the choice popup's buttons and message label from the settings in
 * m_ChoicePopup. Start finds the background, the label and the four buttons, hides all the
 * buttons, then shows Yes plus the one that matches m_BtnType and copies the message. Each button
 * sends a named message to one of the Button_ methods, which pass their type to
 * ChoicePopup.OnBtnClick.
 */
using UnityEngine;

//==============================================================================
// UIScript
//==============================================================================
public class ChoicePopupUI : MonoBehaviour
{
    //==============================================================================
    // Variables
    //==============================================================================

    public ChoicePopup m_ChoicePopup;

    // UIObject
    [SerializeField] private UISprite m_BGSprite;
    private UILabel m_Label;

    private UIButton m_Btn_Yes;
    private UIButton m_Btn_Next;
    private UIButton m_Btn_Retry;
    private UIButton m_Btn_No;

    //==============================================================================
    //	Init
    //==============================================================================
    // Function
    //------------------------------------------------------------------------------

    //------------------------------------------------------------------------------
    // Event
    //------------------------------------------------------------------------------
    // Init : Start
    void Start()
    {
        FindGameObjects();
        InitScripts();

        // Must come after InitScripts, which hides every button that SetUI then turns back on.
        SetUI();
    }

    //------------------------------------------------------------------------------
    // Init : FindGameObjects
    void FindGameObjects()
    {
        m_BGSprite = transform.Find("BGSprite").GetComponent<UISprite>();
        m_Label = m_BGSprite.transform.Find("Label").GetComponent<UILabel>();

        // All four buttons sit under ButtonGroup/Offset. A missing name makes Find return null,
        // and the GetComponent call on it then throws.
        UnityEngine.Transform btnGroup = m_BGSprite.transform.Find("ButtonGroup/Offset").transform;
        m_Btn_Yes = btnGroup.Find("Btn_Yes").GetComponent<UIButton>();
        m_Btn_Next = btnGroup.Find("Btn_Next").GetComponent<UIButton>();
        m_Btn_Retry = btnGroup.Find("Btn_Retry").GetComponent<UIButton>();
        m_Btn_No = btnGroup.Find("Btn_No").GetComponent<UIButton>();
    }

    //------------------------------------------------------------------------------
    // Init : InitScripts
    void InitScripts()
    {
        // With no tween target, NGUI's UIButton has no object to colour-tween on hover or press.
        m_Btn_Yes.tweenTarget = null;
        m_Btn_Next.tweenTarget = null;
        m_Btn_Retry.tweenTarget = null;
        m_Btn_No.tweenTarget = null;

        GL.Inst.InstallButtonMsg(m_Btn_Yes.gameObject, gameObject, "Button_Yes");
        GL.Inst.InstallButtonMsg(m_Btn_Next.gameObject, gameObject, "Button_Next");
        GL.Inst.InstallButtonMsg(m_Btn_Retry.gameObject, gameObject, "Button_Retry");
        GL.Inst.InstallButtonMsg(m_Btn_No.gameObject, gameObject, "Button_No");
        
        // Hidden here so SetUI starts with no button visible and shows only the chosen ones.
        m_Btn_Yes.gameObject.SetActive(false);
        m_Btn_Next.gameObject.SetActive(false);
        m_Btn_Retry.gameObject.SetActive(false);
        m_Btn_No.gameObject.SetActive(false);
    }

    //==============================================================================
    //	UI
    //==============================================================================
    private void SetUI()
    {

        // 선택차 표시
        m_Btn_Yes.gameObject.SetActive(true);
        // Example: with m_BtnType left at its default No, Yes and No are shown; None or Yes shows
        // Yes alone.
        switch (m_ChoicePopup.m_BtnType)
        {
            case ChoicePopup.BtnType.Next:
                m_Btn_Next.gameObject.SetActive(true);
                break;
            case ChoicePopup.BtnType.Retry:
                m_Btn_Retry.gameObject.SetActive(true);
                break;
            case ChoicePopup.BtnType.No:
                m_Btn_No.gameObject.SetActive(true);
                break;
            default:
                // When Yes is the only button, it is placed at the origin of its parent instead of
                // at its prefab position.
                m_Btn_Yes.transform.localPosition = Vector3.zero;
                break;
        }
        // The message is read only once, here, so it must be set before the popup loads.
        m_Label.text = m_ChoicePopup.m_Message;
    }
    

    //==============================================================================
    //  OnClick
    //==============================================================================
    //------------------------------------------------------------------------------
    void Button_Yes()
    {
        // Each handler passes its own type. ChoicePopup stores it and closes, and the type reaches
        // ExitButtonCallBack when the popup is destroyed.
        m_ChoicePopup.OnBtnClick(ChoicePopup.BtnType.Yes);
    }
    void Button_Next()
    {
        m_ChoicePopup.OnBtnClick(ChoicePopup.BtnType.Next);
    }
    void Button_Retry()
    {
        m_ChoicePopup.OnBtnClick(ChoicePopup.BtnType.Retry);
    }
    void Button_No()
    {
        m_ChoicePopup.OnBtnClick(ChoicePopup.BtnType.No);
    }
}
