/*
 * Base component for stretchable list items. Awake finds a background sprite, an optional shadow
 * background, and left, middle and right anchors with their Offset children, then sizes them all
 * to m_StretchXWidth. Both steps are virtual, and an override of FindGameObject must still fill
 * the fields DoStretch reads. SetIconTextUI is a helper for subclasses: it reuses or creates an
 * icon-and-text child under a given parent and fills it from an icon type and a button string
 * type.
 */
using UnityEngine;

[AddComponentMenu ("Project/Popup/Common/PopupCommonItemUIBase")]
public class PopupCommonItemUIBase : MonoBehaviour
{
	/// <summary>
	/// Extra width taken off the main background when a shadow background is present.
	/// </summary>
	const float SHADOW_OFFSET	= 8f;
	
	/// <summary>
	/// Full item width that DoStretch lays everything out across.
	/// </summary>
	public float m_StretchXWidth;
	/// <summary>
	/// Margin taken off each side of the backgrounds, so it counts twice against the width.
	/// </summary>
	public float m_MarginOffset;
	
	[ SerializeField ] protected GameObject m_BGSpriteObj;
	[ SerializeField ] protected GameObject m_ShadowBGSpriteObj;
	[ SerializeField ] protected GameObject m_AnchorLObj;
	[ SerializeField ] protected GameObject m_AnchorLOffsetObj;
	[ SerializeField ] protected GameObject m_AnchorMObj;
	[ SerializeField ] protected GameObject m_AnchorMOffsetObj;
	[ SerializeField ] protected GameObject m_AnchorRObj;
	[ SerializeField ] protected GameObject m_AnchorROffsetObj;
	
	[ SerializeField ] protected UISprite m_BGSprite;
	[ SerializeField ] protected UISprite m_ShadowBGSprite;

	// Use this for initialization
	protected virtual void Awake ()
	{
		FindGameObject();
		DoStretch();
	}
	
	// Use this for initialization
	protected virtual void Start ()
	{
	
	}
	
	// Update is called once per frame
	protected virtual void Update ()
	{
	
	}
	
	//--------------------------------------------------------------------------
	// UI 컨트롤러 상속 인터페이스
	//--------------------------------------------------------------------------
	
	/* 게임 객체 찾기 */
	protected virtual void FindGameObject()
	{
		m_BGSpriteObj = transform.Find("BGSprite").gameObject;
		
		// The shadow background is optional; DoStretch branches on whether m_ShadowBGSpriteObj is
		// set.
		Transform shadowSprite = transform.Find("ShadowBGSprite");// 그림자 있는 디자인은 본 타입 적용 안됨 (ShadowBGSprite 체크함)
		if( shadowSprite != null )
		{
			m_ShadowBGSpriteObj = transform.Find("ShadowBGSprite").gameObject;
			m_ShadowBGSprite = m_ShadowBGSpriteObj.GetComponent<UISprite>();
		}
		
		m_AnchorLObj = transform.Find("Anchor_L").gameObject;
        m_AnchorLOffsetObj = m_AnchorLObj.transform.Find("Offset").gameObject;
		
		m_AnchorMObj = transform.Find("Anchor_M").gameObject;
        m_AnchorMOffsetObj = m_AnchorMObj.transform.Find("Offset").gameObject;
		
		m_AnchorRObj = transform.Find("Anchor_R").gameObject;
        m_AnchorROffsetObj = m_AnchorRObj.transform.Find("Offset").gameObject;
		
		m_BGSprite = m_BGSpriteObj.GetComponent<UISprite>();
	}
	
	// 늘리기
	protected virtual void DoStretch()
	{
		float stretchWidth = m_StretchXWidth;
		
		// base anchor 좌측 셋팅		
		Vector3 anchorPos = transform.localPosition;
		// The origin moves right by half the width, and the left and right anchors below sit at
		// minus and plus half the width from it, so the left anchor lands at the parent's x = 0.
		anchorPos.x = stretchWidth/2;
		transform.localPosition = anchorPos;
		
		// BGSprite 늘리기
		if (m_ShadowBGSpriteObj)
		{
			// Example: with width 600, margin 10 and a shadow, the main background gets 600 - (20
			// + 8) = 572 and the shadow gets 580.
			GL.Inst.StretchUIWidget(m_BGSprite, stretchWidth - (m_MarginOffset *2 + SHADOW_OFFSET), true);
	        GL.Inst.StretchUIWidget(m_ShadowBGSprite, stretchWidth - (m_MarginOffset * 2) );
		}
		// 그림자가 존재하지 않는 형태는 기본 늘림 처리 한다.
		else
		{
	        GL.Inst.StretchUIWidget(m_BGSprite, stretchWidth - (m_MarginOffset * 2), false );
		}
		
		// 좌측 Anchor 위치 조정
		Vector3 framePos = m_AnchorLObj.transform.localPosition;
		framePos.x = -stretchWidth/2;
		m_AnchorLObj.transform.localPosition = framePos;
		
		// 우측 Anchor 위치 조정
		framePos = m_AnchorRObj.transform.localPosition;
		framePos.x = (stretchWidth)/2;
		m_AnchorRObj.transform.localPosition = framePos;
		
		// Both Offset children are pulled 20 units inward from their anchors: the left one to +20
		// and the right one to -20.
		float offsetXPos	= 20f;
        framePos			= m_AnchorLOffsetObj.transform.localPosition;
        framePos.x			= offsetXPos;
        m_AnchorLOffsetObj.transform.localPosition = framePos;

        framePos			= m_AnchorROffsetObj.transform.localPosition;
        framePos.x			= -offsetXPos;
        m_AnchorROffsetObj.transform.localPosition = framePos;
	}
	
	//--------------------------------------------------------------------------
	// 일반화 편리 함수들
	//--------------------------------------------------------------------------
	
	protected void SetIconTextUI(GameObject parentObj, GLEnum.PopupIconType iconType, GLEnum.ButtonStringType textStringType)
	{
		GameObject iconTextUIObj;
		// The child is looked up by name first, so repeated calls reuse one CommonIconTextUI
		// instead of loading another.
		Transform iconTextUITF = parentObj.transform.Find("CommonIconTextUI");
		if( iconTextUITF == null )
		{
			iconTextUIObj = GL.Inst.LoadCommonIconTextUI( parentObj );
			iconTextUIObj.name = "CommonIconTextUI";
		}
		else
		{
			iconTextUIObj = iconTextUITF.gameObject;
		}
		// Deactivating first means a newly added PopupCommonIconTextUI does not run Awake until
		// SetActive(true) below, so the fields set in between are the ones its Awake applies.
		iconTextUIObj.SetActive( false );
		
		PopupCommonIconTextUI iconTextUI = iconTextUIObj.GetComponent< PopupCommonIconTextUI >();
		if( iconTextUI == null )
		{
			iconTextUI = iconTextUIObj.AddComponent< PopupCommonIconTextUI >();
			iconTextUI.m_Align = PopupCommonIconTextUI.Align.Center;
			iconTextUI.m_IconName = SNConst.GetPopupIconSpriteName( iconType );
			iconTextUI.m_Text = GL.Inst.LocalStringMgr.GetButtonString( textStringType );
			iconTextUI.m_TextScale = 1.2f;
		}
		else
		{
			// An existing component keeps its alignment and scales; only the icon and text are
			// replaced, and UpdateUIData redoes the layout.
			iconTextUI.m_IconName = SNConst.GetPopupIconSpriteName( iconType );
			iconTextUI.m_Text = GL.Inst.LocalStringMgr.GetButtonString( textStringType );
			iconTextUI.UpdateUIData();
		}
		
		iconTextUIObj.SetActive( true );
	}
}
