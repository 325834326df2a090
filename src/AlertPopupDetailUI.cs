/*
 * Lays out a detailed alert body: a title, a message and an optional list of icon-and-text rows.
 * The popup background, the message backing and the title and button blocks are sized and placed
 * around the measured text. Start caches child references and hides the row template. SetUIData
 * then measures the labels, derives one width and one height, and positions everything from those
 * two numbers. Each row is a clone of the template carrying a SpriteMsgUI that holds one
 * SpriteMessageData.
 */
using UnityEngine;

[AddComponentMenu("Project/Popup/AlertPopup/AlertPopupDetailUI")]
public class AlertPopupDetailUI : MonoBehaviour {
	private const float MIN_WIDTH = 500.0f;
	private const float MIN_HEIGHT = 50.0f;
	private const float TEXT_HEIGHT = 30.0f;
	
	public GameObject m_TitleUIObj;
	public GameObject m_ButtonUIObj;
	public UISprite m_BGSprite;
	
	public string m_TitleText;
	public string m_MsgText;
	
	/// <summary>
	/// Each entry becomes one row 30 units tall; null means no rows.
	/// </summary>
	public SpriteMessageData[] m_SpriteMsgDataList;
	
	private GameObject m_DetailBGSpriteObj;
	private GameObject m_DetailTitleLabelObj;
	private GameObject m_DetailMsgLabelObj;
	private GameObject m_SpriteMsgUIObjSrc;
	private UISprite m_DetailBGSprite;
	private UILabel m_DetailMsgLabel;
	private UILabel m_DetailTitleLabel;
	
	
	// Use this for initialization
	void Start () {
		FindGameObjects();
		SetUIData();
	}
	
	private void FindGameObjects()
	{
		m_DetailBGSpriteObj = transform.Find("BGSprite").gameObject;
		m_DetailTitleLabelObj = transform.Find("LabelOffset/TitleLabel").gameObject;
		m_DetailMsgLabelObj = transform.Find("LabelOffset/MsgLabel").gameObject;
		m_SpriteMsgUIObjSrc = transform.Find("SpriteMsgUI").gameObject;
		
		m_DetailBGSprite = m_DetailBGSpriteObj.GetComponent<UISprite>();
		m_DetailTitleLabel = m_DetailTitleLabelObj.GetComponent<UILabel>();
		m_DetailMsgLabel = m_DetailMsgLabelObj.GetComponent<UILabel>();

		m_SpriteMsgUIObjSrc.SetActive(false);
	}
	private void SetUIData()
	{
		m_DetailTitleLabel.text = m_TitleText;
		m_DetailMsgLabel.text = m_MsgText;

		float detailTitleWidth = m_DetailTitleLabel.printedSize.x * m_DetailTitleLabel.transform.localScale.x;
		float detailTitleHeight = m_DetailTitleLabel.printedSize.y * m_DetailTitleLabel.transform.localScale.y;
		
		float detailMsgWidth = m_DetailMsgLabel.printedSize.x * m_DetailMsgLabel.transform.localScale.x;
		float detailMsgHeight = m_DetailMsgLabel.printedSize.y * m_DetailMsgLabel.transform.localScale.y;

		// Worked example: a 200x30 title, a 400x60 message and three rows give msgHeight max(90,
		// 60) = 90, popupWidth max(200, 400, 500) = 500 and popupHeight 30 + 90 + 170 = 290.
		float msgHeight = Mathf.Max(m_SpriteMsgDataList == null ? 0.0f :  m_SpriteMsgDataList.Length * TEXT_HEIGHT, detailMsgHeight);
		float popupWidth = Mathf.Max(detailTitleWidth, detailMsgWidth, MIN_WIDTH);
		float popupHeight = Mathf.Max(detailTitleHeight + msgHeight +  170.0f, MIN_HEIGHT);
		
		GL.Inst.StretchUIWidget(m_BGSprite, popupWidth + 100.0f, popupHeight);
		GL.Inst.StretchUIWidget(m_DetailBGSprite, popupWidth + 20.0f, msgHeight + TEXT_HEIGHT);

		m_TitleUIObj.transform.localPosition = new Vector2(((popupWidth * 0.5f) - 100.0f) * -1, (popupHeight * 0.5f) + 45.0f);

		// With the numbers above this is 145 - 15 - 27 = 103. The title label goes at y 103, the
		// message at 58, its backing at 73 and the buttons at -145 + 54 = -91.
		float detailMsgOffset = (popupHeight * 0.5f) - detailTitleHeight * 0.5f - 27.0f;
		
		m_DetailTitleLabelObj.transform.localPosition = new Vector2(popupWidth * 0.5f * -1.0f, detailMsgOffset);
		m_DetailMsgLabelObj.transform.localPosition = new Vector2(popupWidth * 0.5f * -1.0f, detailMsgOffset - detailTitleHeight * 0.5f - TEXT_HEIGHT);
		m_DetailBGSpriteObj.transform.localPosition = new Vector2(0.0f, detailMsgOffset - detailTitleHeight * 0.5f - 15.0f);
		
		m_ButtonUIObj.transform.localPosition = new Vector2(0.0f, (popupHeight * 0.5f) * -1.0f + 54.0f);
		
		if(m_SpriteMsgDataList != null)
		{
			int msgTypeCount = m_SpriteMsgDataList.Length;
			// Rows start 45 below the title's lower half and step down 30 each, giving 43, 13 and
			// -17 in the example, all at x -240.
			float spriteUIOffsetY = detailMsgOffset - detailTitleHeight * 0.5f - 45.0f;
	
			for(int i = 0 ; i < msgTypeCount ; ++ i)
			{
				// The clone stays inactive while its SpriteMsgUI is added and given its data, and
				// is activated only after that, so the row starts with its data already in place.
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
