/*
 * Copies m_MsgText into the MsgLabel child once during Start; later changes to the field are not
 * shown.
 */
using UnityEngine;

[AddComponentMenu("Project/Popup/AlertPopup/AlertPopupWithNikeUI")]
public class AlertPopupWithNikeUI : MonoBehaviour {
	public string m_MsgText;

	
	private GameObject m_SimpleMsgLabelObj;
	private UILabel m_SimpleMsgLabel;
	
	// Use this for initialization
	void Start () {
		FindGameObjects();
		UpdateUIData();
	}
	
	private void FindGameObjects() {
		m_SimpleMsgLabelObj = transform.Find("LabelOffset/MsgLabel").gameObject;
		m_SimpleMsgLabel = m_SimpleMsgLabelObj.GetComponent<UILabel>();
	}
	
	private void UpdateUIData() {
		m_SimpleMsgLabel.text = m_MsgText;
	}
}
