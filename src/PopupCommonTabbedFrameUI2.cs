/*
 * A popup frame with up to four tabs, a title, a tip bar and a close button. On Start it locates
 * its fixed child hierarchy by path, caches the widgets, routes button clicks to its own handlers
 * and stretches backgrounds to the UI camera's screen size. Callers then configure it through
 * write-only properties: TabTitles decides how many tabs are shown and counted, and ActiveTab
 * restyles those tabs so one looks selected. Clicks come back as a tab index through
 * m_TabBtnClickCallBack, or through m_CloseBtnClickCallBack for the close button. Every property
 * touches fields filled in Start, so it can only be used after Start has run.
 */
using UnityEngine;
using System;

[AddComponentMenu("Project/Popup/Common/PopupCommonTabbedFrameUI")]
public class PopupCommonTabbedFrameUI2 : MonoBehaviour
{
	// Sets Maxs Header Options
	private const int
		TABBUTTON_MAX_COUNT = 4;

    // Buttons
	// Close Button
	public System.Action m_CloseBtnClickCallBack;
	// Tab Button
	public System.Action<int> m_TabBtnClickCallBack;
    // Tab Group
	private GameObject
		m_TabButtonsObj;
	/// <summary>
	/// Filled by FindGameObjects; entry i belongs to the child named Btn0i.
	/// </summary>
	private GLStruct.TabButton[] m_TabBtnsArr;
    // Header
	protected GameObject
		m_TabBGSpriteObj,
		m_TitleLabelObj;
    // Tip Header
	protected GameObject
		m_TipUIObj,
		m_TipMarkSpriteObj,
		m_TipLabelObj,
		m_TipBGSpriteObj;
    // Close Button
	protected GameObject
		m_CloseBtnObj;
    // Background
	protected GameObject
		m_FrameBGSpriteObj;

    /// <summary>
    /// Serialized, but FindGameObjects overwrites it with the component found on its fixed path.
    /// </summary>
    [SerializeField]
    protected UISprite
        m_TabBGSprite;
    [SerializeField]
    protected UILabel 
        m_TitleLabel;
    [SerializeField]
    protected UILabel
        m_TipLabel;
    [SerializeField]
    protected UISprite
        m_TipBGSprite;
    [SerializeField]
    protected UISprite
        m_FrameBGSprite;

    // 현재 활성화된 탭
	private int
		m_ActivatedTabCount,
		m_ActivatedTabIndex;

    // Fonts
	private readonly Vector3
		TAB_ENABLED_FONTSCALE = new Vector3(1.0f, 1.0f, 1.0f),
		TAB_DISABLED_FONTSCALE = new Vector3(0.9f, 0.9f, 1.0f);



	// 초기화
	void Start()
	{
        // Start 에서는 눈에 보이지 않는 초기화
		m_ActivatedTabCount = TABBUTTON_MAX_COUNT; // 활성 탭 개수 4개
        m_ActivatedTabIndex = 0;                   // 탭 1번으로 시작

        // 오브젝트와 스크립트 초기화
        FindGameObjects();      
        // InitScripts and DoStretch both read the objects and widgets cached by FindGameObjects,
        // so that call must come first.
        InitScripts();
        DoStretch();
    }


    #region Property

    // Title
    public string Title { set { m_TitleLabel.text = value; } }
    public string Tip { set { m_TipLabel.text = value; } }
    public float TipSpace
    {
        // Width is screen x minus (130 + value): screen 1280 and value 20 give 1130, and value 0
        // reproduces the width DoStretch sets.
        set { GL.Inst.StretchUIWidget(m_TipLabel, GL.Inst.UICameraScreenSize.x - (130.0f + value)); }
    }

    // Tips
    public bool ActiveTip { set { m_TipUIObj.SetActive(value); } }
    /// <summary>
    /// Hides only the mark and label; the tip root and its background stay as ActiveTip left them.
    /// </summary>
    public bool ActiveTipContents
    {
        set
        {
            m_TipMarkSpriteObj.SetActive(value);
            m_TipLabelObj.SetActive(value);
        }
    }

    // Tab Buttons
    public string[] TabTitles
	{
		set
		{
			// Six titles give count 4, so extra titles are dropped; two titles show Btn00 and
			// Btn01 and hide Btn02 and Btn03.
			m_ActivatedTabCount = Mathf.Min(value.Length, TABBUTTON_MAX_COUNT);
			// Re-shows the tab group that InitScripts hid.
			m_TabButtonsObj.SetActive(true);
			for (int i=0; i<TABBUTTON_MAX_COUNT; ++i)
			{
				if (i < m_ActivatedTabCount)
				{
					m_TabBtnsArr[i].m_TabBtnLabel.text =
																								value[i];
					m_TabBtnsArr[i].m_TabBtnObj.SetActive(true);
				}
				else
				{
					m_TabBtnsArr[i].m_TabBtnObj.SetActive(false);
				}
			}
		}
	}
	/// <summary>
	/// Only the first m_ActivatedTabCount buttons are restyled; a value outside that range matches
	/// no button, so every shown tab gets the unselected look.
	/// </summary>
	public int ActiveTab
	{
		set
		{
            m_ActivatedTabIndex = value;
			for (int i=0; i<m_ActivatedTabCount; ++i)
			{
				if (i == m_ActivatedTabIndex)	// 활성화된 버튼을 다른 버튼과 비교
				{
					// UIButtonScale is turned off on the selected tab and turned back on for the
					// rest.
					m_TabBtnsArr[i].m_TabBtnScale.enabled = false;	// 버튼 스케일을 끄는 효과
					m_TabBtnsArr[i].m_TabBtnBGSprite.spriteName = "TabBtnActive";	// 버튼 배경 스프라이트를 Active로
					m_TabBtnsArr[i].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline;	// 폰트 효과와 색상도 Active로
					m_TabBtnsArr[i].m_TabBtnLabel.effectColor = CLConst.TABBTN_ENABLEDOUTLINE_COLOR;
					m_TabBtnsArr[i].m_TabBtnLabel.color = CLConst.TABBTN_ENABLED_COLOR;
					m_TabBtnsArr[i].m_TabBtnLabel.transform.localScale =
                                                                                  TAB_ENABLED_FONTSCALE;
				}
				else // 다른 버튼들 모두 sprite 하고 폰트 색상 바꿔주기
				{
                    m_TabBtnsArr[i].m_TabBtnScale.enabled = true;
					m_TabBtnsArr[i].m_TabBtnBGSprite.spriteName = "TabBtnBack";
					m_TabBtnsArr[i].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline;
					m_TabBtnsArr[i].m_TabBtnLabel.effectColor = CLConst.TABBTN_DISABLEDOUTLINE_COLOR;
					m_TabBtnsArr[i].m_TabBtnLabel.color = CLConst.TABBTN_DISABLED_COLOR;
					m_TabBtnsArr[i].m_TabBtnLabel.transform.localScale =
                                                                                 TAB_DISABLED_FONTSCALE;
				}
			}
		}
	}

	/// <summary>
	/// Indices at or past the shown count are ignored.
	/// </summary>
	public void ActivateNewMark(int tabIndex, bool active)
	{
		if (tabIndex < m_ActivatedTabCount)
			m_TabBtnsArr[tabIndex].m_NewBtnObj.SetActive(active);
	}
    /// <summary>
    /// Returns null when tabIndex is at or past the shown count.
    /// </summary>
    public UISprite GetActivateNewMarkSprite( int tabIndex )
    {
        UISprite _retUISprite = null;
        if (tabIndex < m_ActivatedTabCount)
            _retUISprite = m_TabBtnsArr[tabIndex].m_NewBtnObj.GetComponent<UISprite>();

        return _retUISprite;
    }
    #endregion


    /// <summary>
    /// Unity's Find returns null for a missing path, so any renamed child makes the following
    /// .gameObject throw.
    /// </summary>
    private void FindGameObjects()
	{
		m_TabButtonsObj = transform.Find("Anchor_TL/Offset/TabUI/TabButtons").gameObject;
		m_TabBtnsArr = new GLStruct.TabButton[TABBUTTON_MAX_COUNT]; // 4개고정

		// Tab Buttons
		Transform buttonTransform = null;
		for (int i=0; i<TABBUTTON_MAX_COUNT; ++i)
		{
			// The "00" format yields Btn00..Btn03.
			buttonTransform = transform.Find("Anchor_TL/Offset/TabUI/TabButtons/Btn" +
																													i.ToString("00"));
			m_TabBtnsArr[i].m_TabBtnObj = buttonTransform.gameObject;
			m_TabBtnsArr[i].m_NewBtnObj = buttonTransform.Find("NewMark").gameObject;
			m_TabBtnsArr[i].m_TabBtnScale = buttonTransform.GetComponent<UIButtonScale>();	// 스케일
			m_TabBtnsArr[i].m_TabBtnBGSprite = buttonTransform.Find("BGSprite").GetComponent<UISprite>(); // 배경 스프라이트
			m_TabBtnsArr[i].m_TabBtnLabel =
							buttonTransform.Find("LabelOffset/BtnLabel").GetComponent<UILabel>();	// 폰트

            // New marks start hidden and are shown only through ActivateNewMark.
            m_TabBtnsArr[i].m_NewBtnObj.SetActive(false);                                 // 시작할 때 NewMark 끄기
        }

        // Tab BG Sprite
        m_TabBGSpriteObj = transform.Find("Anchor_TL/Offset/TabUI/BGSprite").gameObject;

        // Title Label
        m_TitleLabelObj = transform.Find("Anchor_TL/Offset/TitleUI/LabelOffset/TitleLabel").gameObject;

        // Tip UI
        m_TipUIObj = transform.Find("Anchor_TL/Offset/TipUI").gameObject;
        // Tip Mark Sprite
        m_TipMarkSpriteObj = transform.Find("Anchor_TL/Offset/TipUI/TipMarkSprite").gameObject;
        // Tip Label
        m_TipLabelObj = transform.Find("Anchor_TL/Offset/TipUI/LabelOffset/TipLabel").gameObject;
        m_TipBGSpriteObj = transform.Find("Anchor_TL/Offset/TipUI/BGSprite").gameObject;
        
        // Close Button
        m_CloseBtnObj = transform.Find("Anchor_TR/Offset/CloseBtn").gameObject;

        // Tabbed Frame BG
        m_FrameBGSpriteObj = transform.Find("Anchor_TL/Offset/BGSprite").gameObject;

        // Sprite, Label 컴포넌트들 캐시
        m_TabBGSprite = m_TabBGSpriteObj.GetComponent<UISprite>();
        m_TitleLabel = m_TitleLabelObj.GetComponent<UILabel>();
        m_TipLabel = m_TipLabelObj.GetComponent<UILabel>();
        m_TipBGSprite = m_TipBGSpriteObj.GetComponent<UISprite>();
        m_FrameBGSprite = m_FrameBGSpriteObj.GetComponent<UISprite>();
    }

	// Functions
	private void InitScripts()
	{
        // Child UI Panel 파괴
        DestroyImmediate(transform.GetComponent<UIPanel>());

        // 탭 버튼 그룹 비활성화
        m_TabButtonsObj.SetActive(false);


        // 버튼에 함수 등록
        for (int i=0; i<TABBUTTON_MAX_COUNT; ++i)
		{
			// All four tabs share one handler by name; OnTabBtnClick tells them apart through
			// UICamera.selectedObject.
			GL.Inst.InstallButtonMsg(m_TabBtnsArr[i].m_TabBtnObj
															, gameObject, "OnTabBtnClick");
		}
		GL.Inst.InstallButtonMsg(m_CloseBtnObj, gameObject, "OnCloseBtnClick");
	}

	/// <summary>
	/// Widths follow the UI camera's screen x: the frame spans it fully, the tip background is 40
	/// narrower, and the tab background also takes screen y as its height.
	/// </summary>
	private void DoStretch()
	{
        GL.Inst.StretchUIWidget(m_FrameBGSprite, GL.Inst.UICameraScreenSize.x);
        GL.Inst.StretchUIWidget(m_TipBGSprite, GL.Inst.UICameraScreenSize.x - 40.0f);

        GL.Inst.StretchUIWidget(m_TabBGSprite, GL.Inst.UICameraScreenSize.x
											   , GL.Inst.UICameraScreenSize.y);        

		// Screen width 1280 gives a tip label width of 1150.
		GL.Inst.StretchUIWidget(m_TipLabel, GL.Inst.UICameraScreenSize.x - 120.0f - 10.0f);
	}

	// 버튼 클릭 이벤트 함수
	void OnTabBtnClick()
	{
		// Only shown tabs are searched, and the loop stops at the first match.
		for (int i=0; i<m_ActivatedTabCount; ++i)
		{
			if (UICamera.selectedObject == m_TabBtnsArr[i].m_TabBtnObj)
			{
                // 현재 활성화된 탭이 아니라면
				if (i != m_ActivatedTabIndex)
				{
                    // 방금 Selected 된 탭의 index 전달
					if (m_TabBtnClickCallBack != null)
					{
						// The index is not stored here; the receiver must set ActiveTab, or clicks
						// on the new tab keep firing because it still differs from
						// m_ActivatedTabIndex.
						m_TabBtnClickCallBack(i);
					}
				}
				break;
			}
		}
	}
	/// <summary>
	/// Forwards the close click if a callback is set.
	/// </summary>
	void OnCloseBtnClick()
	{
		// 닫기 버튼 누르면
		if (m_CloseBtnClickCallBack != null)
		{
			m_CloseBtnClickCallBack();
		}
	}
}
