/*
 * Shows a one-line resource prompt: an optional icon with a yellow-tinted amount from
 * SpriteMessageData, followed by the plain message. When the icon is shown, the width of the
 * text's first line alone is measured. The icon is then placed just left of that line and the
 * label is nudged right to make room.
 */
using UnityEngine;
using System.Text;

[AddComponentMenu("Project/Popup/AlertPopup/AlertPopupResourceReqUI")]
public class AlertPopupResourceReqUI : MonoBehaviour {

	public SpriteMessageData m_SpriteMsgData;
	public string m_MsgText;

	private GameObject m_IconSpriteObj;
	private GameObject m_MsgLabelObj;

	private UISprite m_IconSprite;
	private UILabel m_MsgLabel;

	// Use this for initialization
	void Start () {
		FindGameObjects();
		UpdateUIData();
	}

	private void FindGameObjects()
	{
		m_IconSpriteObj = transform.Find("IconSprite").gameObject;
		m_IconSprite = m_IconSpriteObj.GetComponent<UISprite>();

		m_MsgLabelObj = transform.Find("LabelOffset/MsgLabel").gameObject;
		m_MsgLabel = m_MsgLabelObj.GetComponent<UILabel>();
	}

	private void UpdateUIData()
	{
		StringBuilder msgString = new StringBuilder();

		if(m_SpriteMsgData != null)
		{
			m_IconSpriteObj.SetActive(true);
			m_IconSprite.spriteName = m_SpriteMsgData.SpriteName;
			m_IconSprite.MakePixelPerfect();
			m_IconSpriteObj.transform.localScale = new Vector2(m_SpriteMsgData.SpriteScale, m_SpriteMsgData.SpriteScale);
			
			msgString.Append(StringUtil.NGUIColorStartSimbol(CLConst.TEXT_YELLOW_COLOR));
			msgString.Append(m_SpriteMsgData.MsgText);
			msgString.Append(StringUtil.NGUIColorEndSimbol());
			msgString.Append(" ");
		}
		else
		{
			m_IconSpriteObj.SetActive(false);
		}
		
		msgString.Append(m_MsgText);

		// Only the first line is printed for a moment, to read its width; the full text goes back
		// into the label right after.
		string [] referenceStr = msgString.ToString().Split(new char[]{ '\n' });
		
		m_MsgLabel.text = referenceStr[0];
		Vector2 textSize = m_MsgLabel.printedSize;
		
		m_MsgLabel.text = msgString.ToString();
	
		if(m_SpriteMsgData != null)
		{
			Vector2 iconSpritePos = m_IconSpriteObj.transform.localPosition;
			float spriteWidth = m_IconSprite.localSize.x * m_SpriteMsgData.SpriteScale;
			
			// Example: with both starting at x 0, a 300-wide first line and a 40-wide scaled icon
			// put the icon at -150 - 5 + 20 = -135 and move the label to 20.
			iconSpritePos.x = iconSpritePos.x - textSize.x * m_MsgLabelObj.transform.localScale.x / 2.0f - 5.0f ;
			iconSpritePos.x = iconSpritePos.x + (spriteWidth / 2.0f);
			
			Vector2 pos = m_MsgLabel.transform.localPosition;
			pos.x = pos.x + (spriteWidth / 2.0f);
			
			m_MsgLabel.transform.localPosition = pos;
			m_IconSpriteObj.transform.localPosition = iconSpritePos;
		}



	}
}
