/*
 * Lays out an alert holding a tip strip, a message box and an optional column of icon-and-text
 * rows. Start caches the tip and message parts and hides the row template. SetUIData measures both
 * labels and takes the larger width and the larger height, each with a minimum. It then stretches
 * the three backgrounds and places the title, message and buttons from those values. Each row is a
 * clone of the template carrying a SpriteMsgUI with one SpriteMessageData.
 */
using UnityEngine;

[AddComponentMenu("Project/Popup/AlertPopup/AlertPopupTipUI")]
public class AlertPopupTipUI : MonoBehaviour {
	private const float MIN_WIDTH = 500.0f;
	private const float MIN_HEIGHT = 50.0f;
	private const float TEXT_HEIGHT = 30.0f;

	public GameObject m_TitleUIObj;
	public GameObject m_ButtonUIObj;
	public UISprite m_BGSprite;

	public string m_TipText;
	public string m_MsgText;

	public SpriteMessageData[] m_SpriteMsgDataList;

	private GameObject m_TipUI;
	private GameObject m_MessageUI;
	private GameObject m_SpriteMsgUIObjSrc;

	private GameObject m_TipBGSpriteObj;
	private GameObject m_TipLabelObj;
	private GameObject m_MessageBGSpriteObj;
	private GameObject m_MessageLabelObj;

	private UISprite m_TipBGSprite;
	private UISprite m_MessageBGSprite;
	private UILabel m_TipLabel;
	private UILabel m_MessageLabel;


	// Use this for initialization
	void Start () {
		FindGameObjects();
		SetUIData();
	}

	private void FindGameObjects()
	{
		m_TipUI = transform.Find("TipUI").gameObject;
		m_MessageUI = transform.Find("MessageUI").gameObject;
		m_SpriteMsgUIObjSrc = transform.Find("SpriteMsgUI").gameObject;

		m_TipBGSpriteObj = m_TipUI.transform.Find("BGSprite").gameObject;
		m_TipLabelObj = m_TipUI.transform.Find("LabelOffset/TipLabel").gameObject;
		m_MessageBGSpriteObj = m_MessageUI.transform.Find("BGSprite").gameObject;
		m_MessageLabelObj = m_MessageUI.transform.Find("LabelOffset/MsgLabel").gameObject;

		m_TipBGSprite = m_TipBGSpriteObj.GetComponent<UISprite>();
		m_TipLabel = m_TipLabelObj.GetComponent<UILabel>();
		m_MessageBGSprite = m_MessageBGSpriteObj.GetComponent<UISprite>();
		m_MessageLabel = m_MessageLabelObj.GetComponent<UILabel>();

		m_SpriteMsgUIObjSrc.SetActive(false);
	}

	private void SetUIData()
	{
		m_TipLabel.text = m_TipText;
		m_MessageLabel.text = m_MsgText;

		float tipWidth = m_TipLabel.printedSize.x * m_TipLabel.transform.localScale.x;
		float tipHeight = m_TipLabel.printedSize.y * m_TipLabel.transform.localScale.y;

		float messageWidth = m_MessageLabel.printedSize.x * m_MessageLabel.transform.localScale.x;
		float messageHeight = m_MessageLabel.printedSize.y * m_MessageLabel.transform.localScale.y;

		float popupWidth = Mathf.Max(tipWidth, messageWidth, MIN_WIDTH);
		// Height is the larger of the two labels, not their sum. Example: a 300x30 tip and a
		// 450x80 message give 500x80. That yields a 600x290 background, a 520x110 message backing,
		// the title at (-150, 190), the message label at (-250, 40) and the buttons at (0, -90).
		float popupHeight = Mathf.Max(tipHeight, messageHeight, MIN_HEIGHT);

		GL.Inst.StretchUIWidget(m_BGSprite, popupWidth + 100.0f, popupHeight + 210.0f);
		GL.Inst.StretchUIWidget(m_TipBGSprite, popupWidth + 20.0f);
		GL.Inst.StretchUIWidget(m_MessageBGSprite, popupWidth + 20.0f, popupHeight + TEXT_HEIGHT);

		m_TitleUIObj.transform.localPosition = new Vector2(((popupWidth * 0.5f) - 100.0f) * -1, (popupHeight * 0.5f) + 150.0f);

		m_MessageLabelObj.transform.localPosition = new Vector2(popupWidth * 0.5f * -1.0f, (popupHeight * 0.5f));

		m_ButtonUIObj.transform.localPosition = new Vector2(0.0f, (popupHeight * 0.5f) * -1.0f - MIN_HEIGHT);

		if(m_SpriteMsgDataList != null)
		{
			int msgTypeCount = m_SpriteMsgDataList.Length;
			// Rows are centred on y 0: three rows land at 30, 0 and -30, and a single row lands at
			// 0.
			float spriteUIOffsetY = 15.0f * (msgTypeCount - 1);

			for(int i = 0 ; i < msgTypeCount ; ++ i)
			{
				// As in the detail layout, each clone stays inactive until its SpriteMsgUI has its
				// data, then is activated.
				GameObject spriteMsgObj = GameObject.Instantiate(m_SpriteMsgUIObjSrc) as GameObject;
				spriteMsgObj.transform.parent = m_SpriteMsgUIObjSrc.transform.parent;
				spriteMsgObj.transform.localScale = m_SpriteMsgUIObjSrc.transform.localScale;
				spriteMsgObj.SetActive(false);

				Vector2 pos = new Vector2(popupWidth * 0.5f * -1.0f + 10.0f, spriteUIOffsetY - TEXT_HEIGHT * i);
				spriteMsgObj.transform.localPosition = pos;

				SpriteMsgUI spriteMsgUI = spriteMsgObj.AddComponent<SpriteMsgUI>();
				spriteMsgUI.m_SpriteMessageData = m_SpriteMsgDataList[i];

				spriteMsgObj.SetActive(true);
			}
		}




	}
}
