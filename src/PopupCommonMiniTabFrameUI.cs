/*
 * Drives a mini popup frame with up to three tabs, a tip bar, a background and a close button.
 * Start marks all three tabs visible and selects tab 0, then finds every widget under
 * Anchor_MM/Offset and hooks each tab button to OnTabBtnClick. It hooks the close button to
 * OnCloseBtnClick, then positions everything from the width, height and X offset fields. TabTitles
 * fixes how many tabs show, and ActiveTab restyles only those, so assign titles before the active
 * tab. A tab click only hands its index to m_TabBtnClickCallBack; the caller must set ActiveTab to
 * move the highlight.
 */
using UnityEngine;

/// <summary>
/// 공통UI - 미니 팝업 Tab 프레임
/// </summary>
[AddComponentMenu("Project/Popup/Common/PopupCommonMiniTabFrameUI")]
public class PopupCommonMiniTabFrameUI : MonoBehaviour
{
	//============================================================
    // 상수
    //============================================================
	const int TABBUTTON_MAX_COUNT = 3;
	/// <summary>
	/// The selected tab's label is scaled to 0.8 and the others to 0.7, so the chosen title stands
	/// out.
	/// </summary>
	readonly Vector3 TAB_ENABLED_FONTSCALE = new Vector3(0.8f, 0.8f, 0.8f);
	readonly Vector3 TAB_DISABLED_FONTSCALE = new Vector3(0.7f, 0.7f, 0.7f);
	
	//============================================================
    // UI 변수
    //============================================================
	GameObject			m_TabUIObj					= null;	//Tab UI 오브젝트
	GLStruct.TabButton[]m_TabBtns					= null;	//탭버튼Struct
	GameObject			m_TipUIObj					= null;	//Tip UI 오브젝트
	GameObject			m_TipLabelObj				= null;	//Tip 라벨 오브젝트
	GameObject			m_TipBGSpriteObj			= null;	//Tip배경 오브젝트	
	GameObject			m_BGSpriteObj				= null;	//BGSprite 오브젝트
	GameObject			m_CloseBtnObj				= null;	//닫기버튼 오브젝트
	
	UILabel				m_TipLabel					= null;	//팁라벨
	
	UISprite			m_BGSprite					= null;	//BGSprite
	UISprite			m_TipBGSprite				= null;	//팁 BGSprite
	
	//============================================================
    // 콜백함수 변수
    //============================================================
	public System.Action	m_CloseBtnClickCallBack;		//닫기버튼 클릭콜백
	public System.Action<int>	m_TabBtnClickCallBack;		//탭버튼 클릭콜백
	
	//============================================================
    // Local스크립트 변수
    //============================================================
	public float	m_PopupWidth					= 0.0f;	//팝업창 너비
	public float	m_PopupHeight					= 0.0f;	//팝업창 높이
	/// <summary>
	/// Shift added along x to the background, tab strip, tip bar and close button each time
	/// DoStretch runs.
	/// </summary>
	public float	m_PopupXOffset					= 0.0f;	//팝업창 X오프셋
	/// <summary>
	/// How many buttons are visible, 0 to TABBUTTON_MAX_COUNT; it bounds the loops in ActiveTab and
	/// OnTabBtnClick.
	/// </summary>
	int				m_ActivatedTabCount				= 0;	//활성화된 탭수
	/// <summary>
	/// Last value given to ActiveTab; clicks are checked against it, but the click handler leaves
	/// it unchanged.
	/// </summary>
	int				m_ActivatedTabIndex				= 0;	//활성화된 탭인덱스
    void Start()
	{
		m_ActivatedTabCount = TABBUTTON_MAX_COUNT;
		m_ActivatedTabIndex = 0;
		
		//게임오브젝트 가져오기
        FindGameObjects();
		
		//버튼 및 스크립트 등록
		InitScripts();
		
		//Stretch
		DoStretch();
        
	}
    
	//============================================================
    // Get,Set
    //============================================================
	public string Tip
	{
		set{	m_TipLabel.text = value;}
	}
	public float TipSpace
	{
		// Width = GL.Inst.UICameraScreenSize.x - (230 + value); for example, an x of 1024 and a
		// value of 50 give 744. Any later DoStretch sets the label back to m_PopupWidth - 130.
		set{	GL.Inst.StretchUIWidget(m_TipLabel, GL.Inst.UICameraScreenSize.x - (230 + value));}
	}
	public bool ActiveTip
	{
		set{	m_TipUIObj.SetActive(value);}
	}
	//---------------------------------
	
	//탭타이틀
	public string[] TabTitles
	{
		set 
		{
			// At most three titles are used, and a null array throws here on Length. For example,
			// two titles show Btn00 and Btn01 and hide Btn02; five titles fill all three and drop
			// the last two.
			m_ActivatedTabCount = Mathf.Min(value.Length, TABBUTTON_MAX_COUNT);
			for (int count = 0; count < TABBUTTON_MAX_COUNT; count++)
			{
				if (count < m_ActivatedTabCount)
				{
					m_TabBtns[count].m_TabBtnLabel.text = value[count];
					m_TabBtns[count].m_TabBtnObj.SetActive(true);
				}
				else
					m_TabBtns[count].m_TabBtnObj.SetActive(false);
			}
		}
	}
	//활성화된 탭인덱스
	public int ActiveTab
	{
		set
		{
			m_ActivatedTabIndex = value;
			// Restyles only the visible tabs; an out-of-range index is kept but leaves no tab
			// marked as selected.
			for (int count = 0; count < m_ActivatedTabCount; count++)
			{
				if (count == m_ActivatedTabIndex)
				{
					// The chosen tab has its UIButtonScale turned off and shows TabBtnActive with
					// the enabled colours; every other visible tab gets the scale back and the
					// TabBtnBack sprite.
					m_TabBtns[count].m_TabBtnScale.enabled = false;
					m_TabBtns[count].m_TabBtnBGSprite.spriteName = "TabBtnActive";
					
					m_TabBtns[count].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline; 
					m_TabBtns[count].m_TabBtnLabel.effectColor =  CLConst.TABBTN_ENABLEDOUTLINE_COLOR;
					m_TabBtns[count].m_TabBtnLabel.color = CLConst.TABBTN_ENABLED_COLOR;
					
					m_TabBtns[count].m_TabBtnLabel.transform.localScale = 	TAB_ENABLED_FONTSCALE;
				}
				else
				{
					m_TabBtns[count].m_TabBtnScale.enabled = true;
					m_TabBtns[count].m_TabBtnBGSprite.spriteName = "TabBtnBack";
					
					m_TabBtns[count].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline; 
					m_TabBtns[count].m_TabBtnLabel.effectColor =  CLConst.TABBTN_DISABLEDOUTLINE_COLOR;
					m_TabBtns[count].m_TabBtnLabel.color = CLConst.TABBTN_DISABLED_COLOR;
					
					m_TabBtns[count].m_TabBtnLabel.transform.localScale = 	TAB_DISABLED_FONTSCALE;
				}
			}
		}
	}
	
	//============================================================
    // 게임오브젝트 찾기
    //============================================================
    private void FindGameObjects()
	{
		m_TabUIObj						= transform.Find("Anchor_MM/Offset/TabUI").gameObject;

		//탭버튼 배열 초기화
		m_TabBtns					    = new GLStruct.TabButton[TABBUTTON_MAX_COUNT];
		Transform tfTmp = null;
		for(int count = 0; count < TABBUTTON_MAX_COUNT; count++)
		{
			// Builds the names Btn00, Btn01 and Btn02; a missing child leaves tfTmp null, so the
			// following access throws.
			tfTmp = transform.Find("Anchor_MM/Offset/TabUI/TabButtons/Btn" + string.Format("{0:00}", count));
			m_TabBtns[count].m_TabBtnObj		= tfTmp.gameObject;
			m_TabBtns[count].m_TabBtnScale 		= tfTmp.GetComponent<UIButtonScale>();
			m_TabBtns[count].m_TabBtnBGSprite		= tfTmp.Find("BGSprite").GetComponent<UISprite>();
			m_TabBtns[count].m_TabBtnLabel			= tfTmp.Find("LabelOffset/BtnLabel").GetComponent<UILabel>();
		}

		m_BGSpriteObj						= transform.Find("Anchor_MM/Offset/BGSprite").gameObject;
		m_CloseBtnObj						= transform.Find("Anchor_MM/Offset/CloseBtn").gameObject;

		m_TipUIObj							= transform.Find("Anchor_MM/Offset/TipUI").gameObject;
		m_TipLabelObj						= transform.Find("Anchor_MM/Offset/TipUI/LabelOffset/TipLabel").gameObject;
		m_TipBGSpriteObj					= transform.Find("Anchor_MM/Offset/TipUI/BGSprite").gameObject;

		m_BGSprite							= m_BGSpriteObj.GetComponent<UISprite>();
		m_TipBGSprite						= m_TipBGSpriteObj.GetComponent<UISprite>();
		
		m_TipLabel							= m_TipLabelObj.GetComponent<UILabel>();
	}
	
	//============================================================
    // 버튼 및 스크립트 등록
    //============================================================
    void InitScripts()
	{
        Object.DestroyImmediate(GetComponent<UIPanel>());

		//탭버튼
		for(int count = 0; count < TABBUTTON_MAX_COUNT; count++)
		{
			// All three buttons share one handler; OnTabBtnClick finds the pressed one by
			// comparing against UICamera.selectedObject.
			GL.Inst.InstallButtonMsg(m_TabBtns[count].m_TabBtnObj, gameObject, "OnTabBtnClick");
		}
		//닫기 버튼
		GL.Inst.InstallButtonMsg(m_CloseBtnObj, gameObject, "OnCloseBtnClick");
	}
	
	//============================================================
    // Stretch
    //============================================================
    void DoStretch()
	{
		//팝업배경 stretch - 포트1024기준
		GL.Inst.StretchUIWidget(m_BGSprite, m_PopupWidth, m_PopupHeight - 58);		
		//팁 배경 stretch - 포트1024기준
		GL.Inst.StretchUIWidget(m_TipBGSprite, m_PopupWidth - 40);	
		
		//팁 라벨 stretch - 포트1024기준
		GL.Inst.StretchUIWidget(m_TipLabel, m_PopupWidth - 130);	
		
		// Worked case with width 400, height 300 and X offset 0: the background is 400 by 242, the
		// tip background 360 and the tip label 270 wide. The tab strip sits at (-200, 152.5), the
		// tip bar at (-180, 45) and the close button at (155, 105).
		Vector3 vTmpPos = Vector3.zero;
		
		//팝업배경 X오프셋
		vTmpPos = m_BGSpriteObj.transform.localPosition;
		// The background is centred on the X offset, so repeated calls to ChangePopupSize
		// leave it in the same place.
		vTmpPos.x = m_PopupXOffset;
		m_BGSpriteObj.transform.localPosition  = vTmpPos;		
		
		//닫기버튼 X오프셋
		vTmpPos = m_CloseBtnObj.transform.localPosition;
		vTmpPos.x += m_PopupXOffset;
		m_CloseBtnObj.transform.localPosition = vTmpPos;	
		
		//탭 UI
		vTmpPos = m_TabUIObj.transform.localPosition;
		vTmpPos.x = -( m_PopupWidth / 2 ) + m_PopupXOffset;
		vTmpPos.y = (m_PopupHeight / 2) + 2.5f;
		m_TabUIObj.transform.localPosition  = vTmpPos;					
		
		//팁 UI
		vTmpPos = m_TipUIObj.transform.localPosition;
		vTmpPos.x = -(( m_PopupWidth / 2 ) - 20) + m_PopupXOffset;
		vTmpPos.y = (m_PopupHeight / 2) - 105;
		m_TipUIObj.transform.localPosition  = vTmpPos;					
		
		//닫기 버튼
		vTmpPos = m_CloseBtnObj.transform.localPosition;
		// This assignment gives the close button its final x for the pass, offset added once, with
		// z left as it was.
		vTmpPos.x = (m_PopupWidth / 2) - 45 + m_PopupXOffset;
		vTmpPos.y = (m_PopupHeight / 2) - 45;
		m_CloseBtnObj.transform.localPosition = vTmpPos;
	}
	
	//============================================================
    // UI Event
    //============================================================
	void OnTabBtnClick()
	{
		// Hidden tabs are skipped by the loop bound; a click on the already active tab is
		// swallowed, and the search ends at the first matching button.
		for(int count = 0; count < m_ActivatedTabCount; count++)
		{
			if (UICamera.selectedObject == m_TabBtns[count].m_TabBtnObj)
			{
				if (count != m_ActivatedTabIndex)
				{
					if (m_TabBtnClickCallBack != null)
						m_TabBtnClickCallBack(count);
				}
				break;
			}
		}
	}
	void OnCloseBtnClick()
	{
		// Nothing happens unless a close callback has been assigned.
		if(m_CloseBtnClickCallBack != null)
			m_CloseBtnClickCallBack();
	}
	//============================================================
    // Public
    //============================================================
    public void ChangePopupSize( float width, float height)
	{
		// The X offset is applied from the centre on every resize, so the background stays
		// aligned with the tabs, tip bar and close button.
		m_PopupWidth = width;
		m_PopupHeight = height;
		
		// DoStretch re-reads m_PopupXOffset as well, so any new offset is applied together with
		// the new size.
		DoStretch();
	}
}
