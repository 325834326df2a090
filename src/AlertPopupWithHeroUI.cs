/*
 * Shows a message beside a common hero profile panel, which is loaded under the HeroProfileUI
 * child when Start runs.
 */
using UnityEngine;

[AddComponentMenu("Project/Popup/AlertPopup/AlertPopupWithHeroUI")]
public class AlertPopupWithHeroUI : MonoBehaviour {
	public string m_MsgText;

	private GameObject m_HeroProfileParentObj;
	private GameObject m_HeroProfileUIObj;
	private GameObject m_SimpleMsgLabelObj;
	private UILabel m_SimpleMsgLabel;

	// Use this for initialization
	void Start () {
		FindGameObjects();
		UpdateUIData();
	}

	private void FindGameObjects() {
		m_HeroProfileParentObj = transform.Find("HeroProfileUI").gameObject;
		m_HeroProfileUIObj = GL.Inst.LoadCommonHeroProfileUI(m_HeroProfileParentObj);

		m_SimpleMsgLabelObj = transform.Find("LabelOffset/MsgLabel").gameObject;
		m_SimpleMsgLabel = m_SimpleMsgLabelObj.GetComponent<UILabel>();
	}
	
	private void UpdateUIData() {
		// Turning the loaded profile off and on again makes its components' OnDisable and OnEnable
		// handlers run once more before the message text is set.
		m_HeroProfileUIObj.SetActive(false);
		m_HeroProfileUIObj.SetActive(true);
		
		m_SimpleMsgLabel.text = m_MsgText;
	}
}
