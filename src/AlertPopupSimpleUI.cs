/*
 * Sizes a plain message popup to its text. The label is measured, and the width is held between a
 * 410 minimum and the screen width less 200, with the text wrapped when clamped. The height has a
 * 120 minimum, and the background, title and button blocks are placed from these two values.
 */
using UnityEngine;

[AddComponentMenu("Project/Popup/AlertPopup/AlertPopupSimpleUI")]
public class AlertPopupSimpleUI : MonoBehaviour {
	private const float MIN_WIDTH = 410.0f;
	private const float MIN_HEIGHT = 120.0f;

	public string m_MsgText;
	private GameObject m_SimpleMsgLabelObj;

	public GameObject m_TitleUIObj;
	public GameObject m_ButtonUIObj;
	public UISprite m_BGSprite;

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

		float simpleMsgWidth = m_SimpleMsgLabel.printedSize.x * m_SimpleMsgLabel.transform.localScale.x;
		float simpleMsgHeight = m_SimpleMsgLabel.printedSize.y * m_SimpleMsgLabel.transform.localScale.y;

		float popupWidth = Mathf.Max(simpleMsgWidth, MIN_WIDTH);

		// 화면보다 크면 크기 조절
		if(popupWidth > GL.Inst.UICameraScreenSize.x - 200)
		{
			// A message too wide for the screen is clamped to the screen width minus 200 and
			// wrapped; height is read again afterwards, so the taller wrapped text is measured.
			m_SimpleMsgLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
			popupWidth = GL.Inst.UICameraScreenSize.x - 200;
			m_SimpleMsgLabel.width = (int)popupWidth;
			simpleMsgHeight = m_SimpleMsgLabel.printedSize.y * m_SimpleMsgLabel.transform.localScale.y;

			Vector3 pos = m_SimpleMsgLabelObj.transform.localPosition;
			pos.x = 0;
			m_SimpleMsgLabelObj.transform.localPosition = pos;
		}

		// Example: a 300x40 message gives 410x120, a 510x270 background, the title at (-105, 180)
		// and the buttons at (0, -85).
		float popupHeight = Mathf.Max(simpleMsgHeight, MIN_HEIGHT);

		GL.Inst.StretchUIWidget(m_BGSprite, popupWidth + 100.0f, popupHeight + 150.0f);

		// MIN_HEIGHT doubles here as the title's distance above the top of the text block.
		m_TitleUIObj.transform.localPosition = new Vector2(((popupWidth * 0.5f) - 100.0f) * -1, (popupHeight * 0.5f) + MIN_HEIGHT);

		m_ButtonUIObj.transform.localPosition = new Vector2(0.0f, (popupHeight * 0.5f) * -1.0f - 25.0f);
	}
}
