/*
 * Builds a full-screen popup frame with a title, up to four tab buttons, a tip strip and a close
 * button. Start caches the fixed child hierarchy into m_TabBtns and the label and sprite fields,
 * removes the local UIPanel, registers click messages and stretches the backgrounds to the UI
 * camera size. Every property setter relies on those cached references, so they must be used after
 * Start. Callers fill Title, Tip and TabTitles and choose the highlight with ActiveTab. They hear
 * back through m_TabBtnClickCallBack, with the clicked index, and through m_CloseBtnClickCallBack.
 */
using System;
using UnityEngine;

[AddComponentMenu("Project/Popup/Common/PopupCommonTabbedFrameUI")]
public class PopupCommonTabbedFrameUI : MonoBehaviour 
{
	public Action m_CloseBtnClickCallBack;
	public Action<int> m_TabBtnClickCallBack;
	
	/// <summary>
	/// Sets how many Btn children are found and registered; extra titles are dropped.
	/// </summary>
	private const int TABBUTTON_MAX_COUNT = 4;
	
	private readonly Vector3 TAB_ENABLED_FONTSCALE = new Vector3(1.0f, 1.0f, 1.0f);
	private readonly Vector3 TAB_DISABLED_FONTSCALE = new Vector3(0.9f, 0.9f, 1.0f);
	
	private GLStruct.TabButton[] m_TabBtns;
	protected GameObject m_TabBGSpriteObj;
	
	protected GameObject m_TitleLabelObj;

	protected GameObject m_TipUIObj;
	protected GameObject m_TipMarkSpriteObj;
	protected GameObject m_TipLabelObj;
	protected GameObject m_TipBGSpriteObj;

	protected GameObject m_CloseBtnObj;
	
	protected GameObject m_FrameBGSpriteObj;
	

	/// <summary>
	/// FindGameObjects reassigns this and the other serialized widgets in Start, so values set in
	/// the Inspector are replaced by the children it finds.
	/// </summary>
	[SerializeField] // for Editor
	protected UISprite m_TabBGSprite;

	[SerializeField] // for Editor
	protected UILabel m_TitleLabel;

	[SerializeField] // for Editor
	protected UILabel m_TipLabel;
	[SerializeField] // for Editor
	protected UISprite m_TipBGSprite;
	
	[SerializeField] // for Editor
	protected UISprite m_FrameBGSprite;
	
	/// <summary>
	/// Counts the visible tabs and bounds the loops in ActiveTab, ActivateNewMark,
	/// GetActivateNewMarkSprite and OnTabBtnClick.
	/// </summary>
	private int m_ActivatedTabCount = 0;
	/// <summary>
	/// OnTabBtnClick ignores clicks on this tab.
	/// </summary>
	private int m_ActivatedTabIndex = 0;
	void Start()
	{
		m_ActivatedTabCount = TABBUTTON_MAX_COUNT;
		m_ActivatedTabIndex = 0;
		
		FindGameObjects();
		InitScripts();
		DoStretch();
	}
	
	public string Title
	{
		set{ m_TitleLabel.text = value; }
	}
	
	public string Tip
	{
		set{ m_TipLabel.text = value; }
	}
	
	public float TipSpace
	{
		// Example: a 1280 screen and a value of 100 give 1280 - 330 = 950, which replaces the
		// label width that DoStretch set.
		set
		{
			// 230.0f : 프레임 여외공간.
			GL.Inst.StretchUIWidget(m_TipLabel, GL.Inst.UICameraScreenSize.x - (230.0f + value));
		}
	}
	
	public bool ActiveTip
	{
		set{ m_TipUIObj.SetActive(value); }
	}
	
	public bool ActiveTipContents
	{
		set
		{
			m_TipMarkSpriteObj.SetActive(value);
			m_TipLabelObj.SetActive(value);
		}
	}
	
	public string[] TabTitles 
	{ 
		set
		{
			// An empty array hides every tab and sets the count to zero; a null array throws here.
			m_ActivatedTabCount = Mathf.Min(value.Length, TABBUTTON_MAX_COUNT);
			
			for(int i = 0; i < TABBUTTON_MAX_COUNT; ++i)
			{
				if(i < m_ActivatedTabCount)
				{
					m_TabBtns[i].m_TabBtnLabel.text = value[i];
					m_TabBtns[i].m_TabBtnObj.SetActive(true);
				}
				else
				{
					m_TabBtns[i].m_TabBtnObj.SetActive(false);
				}
			}
		}
	}
	
	public int ActiveTab 
	{
		// Only the first m_ActivatedTabCount buttons are restyled, so an index at or past that
		// count leaves every visible tab in the inactive style.
		set
		{
			m_ActivatedTabIndex = value;
			
			for(int i = 0; i < m_ActivatedTabCount; ++i)
			{
				if(i == m_ActivatedTabIndex)
				{
					// The active tab loses its press-scale effect and keeps a full-size label;
					// inactive tabs keep the effect and shrink their labels to 0.9.
					m_TabBtns[i].m_TabBtnScale.enabled = false;
					m_TabBtns[i].m_TabBtnBGSprite.spriteName = "TabBtnActive";
					m_TabBtns[i].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline;
					m_TabBtns[i].m_TabBtnLabel.effectColor = CLConst.TABBTN_ENABLEDOUTLINE_COLOR;
					m_TabBtns[i].m_TabBtnLabel.color = CLConst.TABBTN_ENABLED_COLOR;
					m_TabBtns[i].m_TabBtnLabel.transform.localScale = TAB_ENABLED_FONTSCALE;
				}
				else
				{
					m_TabBtns[i].m_TabBtnScale.enabled = true;
					m_TabBtns[i].m_TabBtnBGSprite.spriteName = "TabBtnBack";
					m_TabBtns[i].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline;
					m_TabBtns[i].m_TabBtnLabel.effectColor = CLConst.TABBTN_DISABLEDOUTLINE_COLOR;
					m_TabBtns[i].m_TabBtnLabel.color = CLConst.TABBTN_DISABLED_COLOR;
					m_TabBtns[i].m_TabBtnLabel.transform.localScale = TAB_DISABLED_FONTSCALE;
				}
			}
		}
	}

	public void ActivateNewMark(int tabIndex, bool active)
	{
		// Only the upper bound is checked, so tabIndex must not be negative.
		if(tabIndex < m_ActivatedTabCount)
			m_TabBtns[tabIndex].m_NewBtnObj.SetActive(active);
	}

	/// <summary>
	/// Returns null for an index at or past the visible count, and also when NewMark has no
	/// UISprite; tabIndex must not be negative.
	/// </summary>
	public UISprite GetActivateNewMarkSprite(int tabIndex)
	{
		UISprite return_UISprite = null;

		if (tabIndex < m_ActivatedTabCount)
			return_UISprite = m_TabBtns[tabIndex].m_NewBtnObj.GetComponent<UISprite>();

		return return_UISprite;
	}

	private void FindGameObjects()
	{
		m_TabBtns = new GLStruct.TabButton[TABBUTTON_MAX_COUNT];
		
		Transform tabBtnTrans = null;
		for(int i = 0; i < TABBUTTON_MAX_COUNT; ++i)
		{
			// {0:00} pads the index to two digits, giving Btn00 to Btn03.
			tabBtnTrans = this.transform.Find(string.Format("Anchor_TL/Offset/TabUI/TabButtons/Btn{0:00}", i));

			m_TabBtns[i].m_TabBtnObj = tabBtnTrans.gameObject;

			m_TabBtns[i].m_NewBtnObj = tabBtnTrans.Find("NewMark").gameObject;

			m_TabBtns[i].m_TabBtnScale = tabBtnTrans.GetComponent<UIButtonScale>();
			m_TabBtns[i].m_TabBtnBGSprite = tabBtnTrans.Find("BGSprite").GetComponent<UISprite>();
			m_TabBtns[i].m_TabBtnLabel = tabBtnTrans.Find("LabelOffset/BtnLabel").GetComponent<UILabel>();
		
			// New marks start hidden until ActivateNewMark turns them on.
			m_TabBtns[i].m_NewBtnObj.SetActive(false);
		}
		
		m_TabBGSpriteObj = this.transform.Find("Anchor_TL/Offset/TabUI/BGSprite").gameObject;
		
		m_TitleLabelObj = this.transform.Find("Anchor_TL/Offset/TitleUI/LabelOffset/TitleLabel").gameObject;

		m_TipUIObj = this.transform.Find("Anchor_TL/Offset/TipUI").gameObject;
		m_TipMarkSpriteObj = this.transform.Find("Anchor_TL/Offset/TipUI/TipMarkSprite").gameObject;
		m_TipLabelObj = this.transform.Find("Anchor_TL/Offset/TipUI/LabelOffset/TipLabel").gameObject;
		m_TipBGSpriteObj = this.transform.Find("Anchor_TL/Offset/TipUI/BGSprite").gameObject;
		
		m_TabBGSprite = m_TabBGSpriteObj.GetComponent<UISprite>();
		
		m_TitleLabel = m_TitleLabelObj.GetComponent<UILabel>();

		m_TipLabel = m_TipLabelObj.GetComponent<UILabel>();
		m_TipBGSprite = m_TipBGSpriteObj.GetComponent<UISprite>();

		m_CloseBtnObj = this.transform.Find("Anchor_TR/Offset/CloseBtn").gameObject;

		m_FrameBGSpriteObj = this.transform.Find("Anchor_TL/Offset/BGSprite").gameObject;
		m_FrameBGSprite = m_FrameBGSpriteObj.GetComponent<UISprite>();
	}

	private void InitScripts()
	{
		// Removes this frame's own UIPanel, so its widgets fall under a panel higher in the
		// hierarchy.
		UnityEngine.Object.DestroyImmediate(this.GetComponent<UIPanel>());
		
		for(int i = 0; i < TABBUTTON_MAX_COUNT; ++i)
		{
			// All four buttons are registered, including any that TabTitles later hides.
			GL.Inst.InstallButtonMsg(m_TabBtns[i].m_TabBtnObj, this.gameObject, "OnTabBtnClick");
		}

		GL.Inst.InstallButtonMsg(m_CloseBtnObj, this.gameObject, "OnCloseBtnClick");
	}

	// 화면에 맞게 확장
	private void DoStretch()
	{
		// Example: with a 1280x720 UI camera, the frame is 1280 wide, the tip background 1240, the
		// tab background 1280 by 720 and the tip label 1050.
		GL.Inst.StretchUIWidget(m_FrameBGSprite, GL.Inst.UICameraScreenSize.x);

		GL.Inst.StretchUIWidget(m_TipBGSprite, GL.Inst.UICameraScreenSize.x - 40.0f);
		
		// Only the tab background also takes the screen height, through the two-value overload.
		GL.Inst.StretchUIWidget(m_TabBGSprite, GL.Inst.UICameraScreenSize.x, GL.Inst.UICameraScreenSize.y);
		GL.Inst.StretchUIWidget(m_TipLabel, GL.Inst.UICameraScreenSize.x - 230.0f);
	}

	private void OnTabBtnClick()
	{
		for(int i = 0; i < m_ActivatedTabCount; ++i)
		{
			// One handler serves every tab, so it finds the pressed button by comparing
			// UICamera.selectedObject with each cached object.
			if(UICamera.selectedObject == m_TabBtns[i].m_TabBtnObj)
			{
				// Only reports the index; the styling changes when the receiver sets ActiveTab.
				if(i != m_ActivatedTabIndex && m_TabBtnClickCallBack != null)
					m_TabBtnClickCallBack(i);

				break;
			}
		}
	}

	private void OnCloseBtnClick()
	{
		if(m_CloseBtnClickCallBack != null)
			m_CloseBtnClickCallBack();
	}
}
