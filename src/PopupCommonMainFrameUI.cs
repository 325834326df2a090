/*
 * Full-width popup frame with a title, a tip strip and a close button. Start finds the children,
 * removes this object's own UIPanel, wires the close button and stretches the frame, base and tip
 * backgrounds to the UI camera width. The Title, Tip, TipSpace and ActiveTip setters reach into
 * the children found in Start, so they must only be used after Start. A close click invokes
 * m_CloseBtnClickCallBack only when one is set.
 */
using UnityEngine;
using System;



[AddComponentMenu("Project/Popup/Common/PopupCommonMainFrameUI")]
public class PopupCommonMainFrameUI : MonoBehaviour
{
	public System.Action m_CloseBtnClickCallBack;
	
	GameObject m_BaseBGSpriteObj;
	GameObject m_TitleLabelObj;
	GameObject m_TipUIObj;
	GameObject m_TipLabelObj;
	GameObject m_TipBGSpriteObj;
	GameObject m_CloseBtnObj;
	GameObject m_FrameBGSpriteObj;
	
	UISprite m_BaseBGSprite;
	UILabel m_TitleLabel;
	UILabel m_TipLabel;
	UISprite m_TipBGSprite;
	UISprite m_FrameBGSprite;
	
	// Use this for initialization
	void Start()
	{
		FindGameObjects();
		InitScripts();
		DoStretch();
	}
	
	public string Title	{ set { m_TitleLabel.text = value; } }
	public string Tip	{ set{ m_TipLabel.text = value; } }
	public float TipSpace
	{
		set
		{
			// The label width is the screen width minus 230 and the given space. Example: 1280
			// wide with a value of 70 gives 980; a value of 0 gives the same width DoStretch sets.
			GL.Inst.StretchUIWidget( m_TipLabel, GL.Inst.UICameraScreenSize.x - ( 230f + value ) );
		}
	}
	public bool ActiveTip			{ set { m_TipUIObj.SetActive( value ); } }
	
	
	void FindGameObjects()
	{
		m_FrameBGSpriteObj 	= transform.Find("Anchor_TL/Offset/BGSprite").gameObject;
		
		m_BaseBGSpriteObj 	= transform.Find("Anchor_TL/Offset/BaseUI/BGSprite").gameObject;
		m_TitleLabelObj 	= transform.Find("Anchor_TL/Offset/TitleUI/LabelOffset/TitleLabel").gameObject;
		
		m_TipUIObj 			= transform.Find("Anchor_TL/Offset/BaseUI/TipUI").gameObject;
		m_TipLabelObj 		= m_TipUIObj.transform.Find("LabelOffset/TipLabel").gameObject;
		m_TipBGSpriteObj 	= m_TipUIObj.transform.Find("BGSprite").gameObject;
		
		m_CloseBtnObj 		= transform.Find("Anchor_TR/Offset/CloseBtn").gameObject;
		
		m_FrameBGSprite = m_FrameBGSpriteObj.GetComponent<UISprite>();
		m_BaseBGSprite 	= m_BaseBGSpriteObj.GetComponent<UISprite>();
		m_TitleLabel 	= m_TitleLabelObj.GetComponent<UILabel>();
		m_TipLabel 		= m_TipLabelObj.GetComponent<UILabel>();
		m_TipBGSprite 	= m_TipBGSpriteObj.GetComponent<UISprite>();
	}
	
	void InitScripts()
	{
		DestroyImmediate( GetComponent<UIPanel>() );
		
		GL.Inst.InstallButtonMsg( m_CloseBtnObj, gameObject, "OnCloseBtnClick" );
	}
	
	void DoStretch()
	{
		GL.Inst.StretchUIWidget( m_FrameBGSprite, GL.Inst.UICameraScreenSize.x );
		// The tip background is 40 narrower than the screen and the tip label 230 narrower;
		// TipSpace can later shrink only the label further.
		GL.Inst.StretchUIWidget( m_TipBGSprite, GL.Inst.UICameraScreenSize.x - 40f );
		GL.Inst.StretchUIWidget( m_BaseBGSprite, GL.Inst.UICameraScreenSize.x );
		
		GL.Inst.StretchUIWidget( m_TipLabel, GL.Inst.UICameraScreenSize.x - 230f );
	}
	
	void OnCloseBtnClick()
	{
		if( m_CloseBtnClickCallBack != null )
		{
			m_CloseBtnClickCallBack();
		}
	}
}
