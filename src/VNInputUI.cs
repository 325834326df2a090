/*
 * Runs a visual novel text input box. The caller sets the title, length range, comma-separated
 * filter words and default value through the properties, then calls SetUIData to fill in the
 * message, the input field and the OK label. Awake finds the child widgets and links the OK button
 * to OnOKBtnClick. On OK the trimmed text is checked in turn for length, sameness with the
 * default, allowed characters and filter words. The first failing check shows an alert or just
 * returns, and only text that passes every check reaches m_VisualNovelUI.OnInputEnd.
 */
using UnityEngine;

[AddComponentMenu(  "Project/Scenes/VisualNovelScene/UI/VNInputUI" )]
public class VNInputUI : MonoBehaviour
{
    public  VisualNovelUI   m_VisualNovelUI;

    private GameObject      m_MessageLabelObj;              // message label obj
    private GameObject      m_InputBGObj;                   // input bg obj
    private GameObject      m_OKBtnObj;                     // OK button obj
    private GameObject      m_OKBtnLabelObj;                // OK button label obj

    private UILabel         m_MessageLabel;                 // message label
    private UIInput         m_InputComp;                    // input component
    private UILabel         m_OKBtnLabel;                   // OK label comp

    private string          m_InputTitle;                   // input title
    /// <summary>
    /// Inclusive bounds on the trimmed length. The maximum also becomes the input field's
    /// characterLimit.
    /// </summary>
    private int             m_MinCharCount;                 // min char count
    private int             m_MaxCharCount;                 // max char count
    /// <summary>
    /// Comma-separated words that the input may not contain; null or empty turns the filter check
    /// off.
    /// </summary>
    private string          m_FilterText;                   // filter text
    private string          m_DefaultValue;                 // input default value

    // Use this for initialization
    void Awake()
    {
        FindGameObjects();
        InitScripts();
    }

#region Property
    public string InputTitle
    {
        get { return m_InputTitle; }
        set { m_InputTitle = value; }
    }

    public int MinCharCount
    {
        get { return m_MinCharCount; }
        set { m_MinCharCount = value; }
    }

    public int MaxCharCount
    {
        get { return m_MaxCharCount; }
        set { m_MaxCharCount = value; }
    }

    public string FilterText
    {
        get { return m_FilterText; }
        set { m_FilterText = value; }
    }

    public string DefaultValue
    {
        get { return m_DefaultValue; }
        set { m_DefaultValue = value; }
    }
#endregion

#region Public
    /// <summary>
    /// The properties have to be set before this is called, because their current values are copied
    /// into the widgets here.
    /// </summary>
    public void SetUIData()
    {
        string messageString    = GL.Inst.LocalStringMgr.GetMessageString( GLEnum.MessageStringType.InputCharLengthMessage );
        // The message string gets the title, the minimum and the maximum as arguments 0, 1 and 2.
        // The same text is later shown in the length error alert.
        m_MessageLabel.text     = string.Format( messageString, m_InputTitle, m_MinCharCount, m_MaxCharCount );
        // A null default becomes an empty field, and defaultText is given the same starting value.
        m_InputComp.value       = m_DefaultValue == null ? string.Empty : m_DefaultValue;
        m_InputComp.defaultText = m_InputComp.value;
        m_InputComp.characterLimit  = m_MaxCharCount;
        m_OKBtnLabel.text       = GL.Inst.LocalStringMgr.GetButtonString( GLEnum.ButtonStringType.OK );
    }
#endregion

#region Private
    // find gameObjects & component
    private void FindGameObjects()
    {
        // GameObject
        m_MessageLabelObj       = transform.Find( "InputField/LabelOffset/MessageLabel" ).gameObject;
        m_InputBGObj            = transform.Find( "InputField/InputFieldBGSprite" ).gameObject;
        m_OKBtnObj              = transform.Find( "InputField/OKBtn" ).gameObject;
        m_OKBtnLabelObj         = m_OKBtnObj.transform.Find( "LabelOffset/BtnLabel" ).gameObject;

        // Script Component
        m_MessageLabel          = m_MessageLabelObj.GetComponent<UILabel>();
        m_InputComp             = m_InputBGObj.GetComponent<UIInput>();
        m_OKBtnLabel            = m_OKBtnLabelObj.GetComponent<UILabel>();
    }

    // initialize scripts
    private void InitScripts()
    {
        // btn click
        GL.Inst.InstallButtonMsg( m_OKBtnObj, gameObject, "OnOKBtnClick" );
    }

    // OK button click
    private void OnOKBtnClick()
    {
        GL.Inst.SoundMgr.PlayGlobalSound( GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal );

        // The text is trimmed before it is counted. For example, with a minimum of 2 and a maximum
        // of 8, "  a  " counts as 1 and is rejected, while " abc " passes as "abc".
        string inputText    = m_InputComp.value.Trim();
        int inputLength     = inputText.Length;

        // MaxChar
        if( inputLength < m_MinCharCount || inputLength > m_MaxCharCount )
        {
            string errorTitle       = GL.Inst.LocalStringMgr.GetMessageString( GLEnum.MessageStringType.InvalidInputTitle );
            // The error message reuses the label text built in SetUIData, which states the allowed
            // range.
            string errorMsg         = m_MessageLabel.text;
            GL.Inst.ShowAlertPopup( errorTitle, errorMsg, null );
            return;
        }

        // 기존텍스트와 동일할 때.
        if( inputText.Equals( m_DefaultValue ) == true )
        {
            // Unchanged text ends the click without an alert and without calling OnInputEnd. A
            // null default never matches here.
            return;
        }

        // Valildate text

        // 사전 정의된 텍스트 0-9a-Z 이외 문자가 포함되어 있는지
        if( StringUtil.InputStringValidate( inputText ) == false )
        {
            GL.Inst.ShowAlertPopup( GLEnum.MessageStringType.InvalidInputFilterTitle, GLEnum.MessageStringType.InvalidInputFilterMessage, null );
            return;
        }


        // 필터링 포함 문자열이 포함되어 있는지
        if( string.IsNullOrEmpty( m_FilterText ) == false )
        {
            // split
            string[] splits     = m_FilterText.Split( new char[]{ ',' } );
            // Empty pieces are skipped; for example, "ab,,cd," checks only ab and cd.
            foreach( string filterText in splits )
            {
                if( string.IsNullOrEmpty( filterText ) == false )
                {
                    // 대소문자 다름.
                    if( inputText.Contains( filterText ) == true || 
                        inputText.ToLower().Contains( filterText ) == true )
                    {
                        // The input is tested as typed and in lower case. A lower-case filter word
                        // therefore matches any casing ("bad" rejects "BaD"), while a word with
                        // capitals matches only that exact casing.
                        GL.Inst.ShowAlertPopup( GLEnum.MessageStringType.InvalidInputFilterTitle, GLEnum.MessageStringType.InvalidInputFilterMessage );
                        return;
                    }
                }
            }
        }

        // Reached only after every check has passed, and it hands over the trimmed text.
        m_VisualNovelUI.OnInputEnd( inputText );
    }
#endregion
}
