/*
 * Shows one SpriteMessageData as an icon sprite and a value label. The data must be assigned
 * before Start, which reads it once without a null check.
 */
using UnityEngine;

public class SpriteMsgUI : MonoBehaviour {
	public SpriteMessageData m_SpriteMessageData;

	private GameObject m_IconSpriteObj;
	private GameObject m_ValueLabelObj;
	private UISprite m_IconSprite;
	private UILabel m_ValueLabel;

	// Use this for initialization
	void Start () {
		FindGameObjects();
		SetUIData();
	}
	
	private void FindGameObjects()
	{
		m_IconSpriteObj = transform.Find("IconSprite").gameObject;
		m_ValueLabelObj = transform.Find("LabelOffset/ValueLabel").gameObject;
		m_IconSprite = m_IconSpriteObj.GetComponent<UISprite>();
		m_ValueLabel = m_ValueLabelObj.GetComponent<UILabel>();
	}
	
	private void SetUIData()
	{
		m_IconSprite.spriteName = m_SpriteMessageData.SpriteName;
		// The sprite is first sized to its native pixels and the uniform SpriteScale is applied
		// afterwards, so the scale multiplies the native size.
		m_IconSprite.MakePixelPerfect();
        m_IconSpriteObj.transform.localScale = new Vector2(m_SpriteMessageData.SpriteScale, m_SpriteMessageData.SpriteScale);

		m_ValueLabel.text = m_SpriteMessageData.MsgText;
	}

}
