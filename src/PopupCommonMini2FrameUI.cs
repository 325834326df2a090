/*
 * Fixed-size popup frame laid out around its anchor. Start finds a background, a title and a close
 * button, removes this object's own UIPanel, wires the close button and places the pieces using
 * m_PopupWidth and m_PopupHeight. Both fields must be set before Start, because only DoStretch
 * reads them. The Title setter uses the label found in Start, so it must only be called after
 * Start.
 */
using UnityEngine;
using System;



[AddComponentMenu("Project/Popup/Common/PopupCommonMini2FrameUI")]
public class PopupCommonMini2FrameUI : MonoBehaviour
{
	public Action m_CloseBtnClickCallBack;
	
	public float m_PopupWidth;
	public float m_PopupHeight;

	GameObject m_BGSpriteObj;
	GameObject m_CloseBtnObj;
	GameObject m_TitleUIObj;
	GameObject m_TitleLabelObj;
	
	UISprite m_BGSprite;
	UILabel m_TitleLabel;
	
	// Use this for initialization
	void Start()
	{
		FindGameObjects();
		InitScripts();
		DoStretch();
	}
	
	public string Title	{ set { m_TitleLabel.text = value; } }
	
	void FindGameObjects()
	{
		m_BGSpriteObj		= transform.Find( "Anchor_MM/Offset/BGSprite" ).gameObject;
		m_CloseBtnObj		= transform.Find( "Anchor_MM/Offset/CloseBtn" ).gameObject;
		m_TitleUIObj		= transform.Find( "Anchor_MM/Offset/TitleUI" ).gameObject;
		m_TitleLabelObj		= m_TitleUIObj.transform.Find( "LabelOffset/TitleLabel" ).gameObject;
		
		m_BGSprite			= m_BGSpriteObj.GetComponent<UISprite>();
		m_TitleLabel		= m_TitleLabelObj.GetComponent<UILabel>();
	}
	
	void InitScripts()
	{
		DestroyImmediate( GetComponent<UIPanel>() );
		
		GL.Inst.InstallButtonMsg( m_CloseBtnObj, gameObject, "OnCloseBtnClick" );
	}
	
	void DoStretch()
	{
		// The background keeps the full width but is 95 shorter than the popup, and it is then
		// moved to x = 0, y = -25.
		GL.Inst.StretchUIWidget( m_BGSprite,  m_PopupWidth, m_PopupHeight - 95f );
		
		Vector3 framePos = Vector3.zero;
		
		framePos		= m_BGSprite.transform.localPosition;
		framePos.x		= 0;
		framePos.y		= -25f;
		m_BGSprite.transform.localPosition = framePos;
		
        framePos		= m_TitleUIObj.transform.localPosition;
        // Example: a 600 by 400 popup puts the title at (-160, 170) and the close button at (255,
        // 130).
        framePos.x		= -(m_PopupWidth/2 - 140f);
        framePos.y		= m_PopupHeight/2 - 30f;
        m_TitleUIObj.transform.localPosition = framePos;
		
        framePos		= m_CloseBtnObj.transform.localPosition;
        framePos.x		= m_PopupWidth/2 - 45f;
        framePos.y		= m_PopupHeight/2 - 70f;
        m_CloseBtnObj.transform.localPosition = framePos;
	}
	
	void OnCloseBtnClick()
	{
		if( m_CloseBtnClickCallBack != null )
		{
			m_CloseBtnClickCallBack();
		}
	}
}
