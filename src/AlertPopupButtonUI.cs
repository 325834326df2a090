/*
 * Drives the OK/cancel button pair of an alert popup. Start caches the two buttons and their
 * labels, wires each click to a handler, optionally starts a timed auto-confirm, and then shows
 * one or both buttons with default or custom captions. User clicks and the timer both end in the
 * same OnBtnOKClick or OnBtnCancelClick calls on m_AlertPopup, and the shared m_IsUserClick flag
 * keeps the timer from firing once the user has clicked. The public fields are read only during
 * Start, so they must be set before it runs.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Project/Popup/AlertPopup/AlertPopupButtonUI")]
public class AlertPopupButtonUI : MonoBehaviour {
	public AlertPopup m_AlertPopup;
	public AlertPopup.AlertType m_PopupType;
	public string m_OkBtnText;
	public string m_CancelBtnText;
    /// <summary>
    /// Auto-confirm starts only when this is above zero and m_AutoConfirmType is not None; see
    /// SetAutoConfirm.
    /// </summary>
    public float m_AutoConfirmSeconds = 0.0f;
    public AlertPopup.AutoConfirmType m_AutoConfirmType = AlertPopup.AutoConfirmType.None;

	private GameObject m_Button00Obj;
	private GameObject m_Button00LabelObj;
	private GameObject m_Button01Obj;
	private GameObject m_Button01LabelObj;

	private UILabel m_Button00Label;
	private UILabel m_Button01Label;

    /// <summary>
    /// Set by either click handler. The auto-confirm coroutine checks it, so a click made before
    /// the delay runs out is not followed by a second, automatic click.
    /// </summary>
    private bool m_IsUserClick = false;

	// Use this for initialization
	void Start () {
		// FindGameObjects must come first, because both later steps use the references it caches.
		FindGameObjects();
		InitScripts();
		UpdateUIData();
	}

	private void FindGameObjects() {
		m_Button00Obj = transform.Find("Btn00").gameObject;
		m_Button00LabelObj = m_Button00Obj.transform.Find("LabelOffset/BtnLabel").gameObject;
		m_Button01Obj = transform.Find("Btn01").gameObject;
		m_Button01LabelObj = m_Button01Obj.transform.Find("LabelOffset/BtnLabel").gameObject;

		m_Button00Label = m_Button00LabelObj.GetComponent<UILabel>();
		m_Button01Label = m_Button01LabelObj.GetComponent<UILabel>();
	}
	private void InitScripts()
	{
		GL.Inst.InstallButtonMsg(m_Button00Obj, this.gameObject, "OnBtn00Click");
		GL.Inst.InstallButtonMsg(m_Button01Obj, this.gameObject, "OnBtn01Click");

        SetAutoConfirm();
	}

	private void UpdateUIData()
	{
		// Alert-style types show only Btn00, centred, while confirm-style types show both buttons.
		// A type not listed here leaves the buttons as they are in the scene.
		switch(m_PopupType)
		{
		case AlertPopup.AlertType.Alert:			
		case AlertPopup.AlertType.AlertExact:
        case AlertPopup.AlertType.AlertTip:
        case AlertPopup.AlertType.AlertWithHero:
        case AlertPopup.AlertType.AlertResourceReq:
		case AlertPopup.AlertType.Banner:
			m_Button00Obj.SetActive(true);
			m_Button01Obj.SetActive(false);

			// A null or empty caption falls back to the localised OK text.
			if(string.IsNullOrEmpty(m_OkBtnText))
				m_Button00Label.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OK);
			else
				m_Button00Label.text = m_OkBtnText;

			m_Button00Obj.transform.localPosition = Vector3.zero;
			break;
		case AlertPopup.AlertType.Confirm:			
		case AlertPopup.AlertType.ConfirmExact:
        case AlertPopup.AlertType.ConfirmTip:
        case AlertPopup.AlertType.ConfirmWithHero:
        case AlertPopup.AlertType.ConfirmResourceReq:
			m_Button00Obj.SetActive(true);
			m_Button01Obj.SetActive(true);
			
			if(string.IsNullOrEmpty(m_OkBtnText))
				m_Button00Label.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.OK);
			else
				m_Button00Label.text = m_OkBtnText;

			if(string.IsNullOrEmpty(m_CancelBtnText))
				m_Button01Label.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Cancel);
			else
				m_Button01Label.text = m_CancelBtnText;


			// Btn00 moves right and Btn01 moves left, each by half of Btn00's width plus 10. For
			// example, a 200-wide button gives offsets of +110 and -110, which leaves a 20 gap if
			// both buttons are equally wide.
			Bounds boundSize = NGUIMath.CalculateRelativeWidgetBounds(m_Button00Obj.transform);
			float btnOffsetX = boundSize.size.x / 2.0f + 10.0f;
			m_Button00Obj.transform.localPosition = new Vector3(btnOffsetX, 0.0f, 0.0f);
			m_Button01Obj.transform.localPosition = new Vector3(-btnOffsetX, 0.0f, 0.0f);
			break;
		}
	}

	private void OnBtn00Click()
	{
        m_IsUserClick = true;
		m_AlertPopup.OnBtnOKClick();
	}

	private void OnBtn01Click()
	{
        m_IsUserClick = true;
		m_AlertPopup.OnBtnCancelClick();
	}

    private void SetAutoConfirm()
    {
        if (m_AutoConfirmSeconds > 0 && m_AutoConfirmType != AlertPopup.AutoConfirmType.None)
        {
            StartCoroutine(AutoCallBackCouroutine(m_AutoConfirmSeconds));
        }
    }

    IEnumerator AutoCallBackCouroutine(float delay)
    {
        // WaitForSeconds counts scaled game time, so the delay stretches when Time.timeScale is
        // lowered.
        yield return new WaitForSeconds(delay);

        switch (m_AutoConfirmType)
        {
            case AlertPopup.AutoConfirmType.OK:
                if(!m_IsUserClick)
                {
                    OnBtn00Click();
                }
                break;
            case AlertPopup.AutoConfirmType.Cancel:
                if(!m_IsUserClick)
                {
                    OnBtn01Click();
                }
                break;
        }

    }
}
