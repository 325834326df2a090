/*
 * A frame with two side-by-side panels, left and right, each holding up to three tabs, with the
 * close button inside the right panel. Start caches the child hierarchy, routes clicks, sizes each
 * panel's background and positions both panels from the inspector widths, heights and gap. It then
 * shifts the Offset children of the listed external objects by their panel's position so that
 * content follows its panel. Each side keeps its own shown count and selected index, set through
 * paired properties, and reports clicks through its own callback only when the clicked tab differs
 * from that side's current index.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

//======================================================================
/// <summary>
/// 2단 Tab Frame UI
/// </summary>
[AddComponentMenu("Project/Popup/Common/PopupCommonTwinTabFrameUI")]
public class PopupCommonTwinTabFrameUI : MonoBehaviour
{
    // Tab 버튼 최대 개수 3개
    private const int TABBUTTON_MAX_COUNT = 3;

    // Close Button Callback
    public Action  m_CloseBtnClickCallBack;
    // Tab Button Callbacks (left, right)
    public Action<int> m_LeftTabBtnClickCallBack;
    /// <summary>
    /// Each side reports its own indices 0..2, so a left index and a right index can be equal;
    /// which callback fires tells the sides apart.
    /// </summary>
    public Action<int> m_RightTabBtnClickCallBack;

    /// <summary>
    /// Read only by DoStretch, which runs once from Start, so later changes do not resize or move
    /// anything.
    /// </summary>
    public float m_LeftTabWidth;
    public float m_LeftTabHeight;
    public float m_RightTabWidth;
    public float m_RightTabHeight;
    /// <summary>
    /// Horizontal space between the panels; half of it goes on each side of the seam.
    /// </summary>
    public float m_TabGap;

    /// <summary>
    /// SetPosTabUI walks these lists in Start, so they must be assigned, though they may be empty.
    /// </summary>
    public List<GameObject> m_LeftTabObjs;
    public List<GameObject> m_RightTabObjs;

    /// <summary>
    /// The panel roots are placed by DoStretch, and their TabUI children hold the buttons.
    /// </summary>
    private GameObject m_LeftTabObj;
    private GameObject m_RightTabObj;
    private GameObject m_LeftTabUIObj;    
    private GLStruct.TabButton[] m_LeftTabBtns;
    private GameObject m_LeftBGSpriteObj;
    private GameObject m_RightTabUIObj;
    private GLStruct.TabButton[] m_RightTabBtns;
    private GameObject m_RightBGSpriteObj;
    private GameObject m_CloseBtnObj;
    
    private UISprite m_LeftBGSprite;
    private UISprite m_RightBGSprite;

    /// <summary>
    /// Both sides start at three shown tabs with index 0 until the title properties narrow them.
    /// </summary>
    private int m_LeftActivatedTabCount;
    private int m_LeftActivatedTabIndex;

    private int m_RightActivatedTabCount;
    private int m_RightActivatedTabIndex;

    /// <summary>
    /// Selected labels are drawn at 0.8 on all axes and the others at 0.7.
    /// </summary>
    private readonly Vector3
        TAB_ENABLED_FONTSCALE = new Vector3(0.8f, 0.8f, 0.8f),
        TAB_DISABLED_FONTSCALE = new Vector3(0.7f, 0.7f, 0.7f);
    //======================================================================
    // 초기화
    void Start()
    {
        m_LeftActivatedTabCount = TABBUTTON_MAX_COUNT;
        m_LeftActivatedTabIndex = 0;

        m_RightActivatedTabCount = TABBUTTON_MAX_COUNT;
        m_RightActivatedTabIndex = 0;

        // SetPosTabUI adds the panel positions that DoStretch has just set, so it must run after
        // DoStretch.
        FindGameObjects();
        InitScripts();
        DoStretch();
        SetPosTabUI();
    }
    //======================================================================
    #region Property
    public string[] LeftTabTitles
    {
        set
        {
            // Two titles give count 2, so Btn02 is hidden; unlike the single frame, no group
            // object is re-shown here.
            m_LeftActivatedTabCount = Mathf.Min( value.Length
                                               , TABBUTTON_MAX_COUNT );
            for ( int i=0; i<TABBUTTON_MAX_COUNT; ++i)
            {
                if (i < m_LeftActivatedTabCount)
                {
                    m_LeftTabBtns[i].m_TabBtnLabel.text = value[i];
                    m_LeftTabBtns[i].m_TabBtnObj.SetActive(true);
                }
                else
                {
                    m_LeftTabBtns[i].m_TabBtnObj.SetActive(false);
                }
            }
        }
    }
    public string[] RightTabTitles
    {
        set
        {
            // This mirrors LeftTabTitles for the right panel's buttons and count.
            m_RightActivatedTabCount = Mathf.Min(value.Length
                                               , TABBUTTON_MAX_COUNT);
            for (int i = 0; i < TABBUTTON_MAX_COUNT; ++i)
            {
                if (i < m_RightActivatedTabCount)
                {
                    m_RightTabBtns[i].m_TabBtnLabel.text = value[i];
                    m_RightTabBtns[i].m_TabBtnObj.SetActive(true);
                }
                else
                {
                    m_RightTabBtns[i].m_TabBtnObj.SetActive(false);
                }
            }
        }
    }

    public int LeftActiveTab
    {
        set
        {
            // Only left buttons below the left count are restyled, and the right side is
            // untouched.
            m_LeftActivatedTabIndex = value;
            for (int i=0; i<m_LeftActivatedTabCount; ++i)
            {
                if (i == m_LeftActivatedTabIndex)
                {
                    m_LeftTabBtns[i].m_TabBtnScale.enabled = false;
                    // The selected tab gets the TabBtnActive sprite with the enabled colors, and
                    // the others get TabBtnBack with the disabled colors.
                    m_LeftTabBtns[i].m_TabBtnBGSprite.spriteName = "TabBtnActive";
                    m_LeftTabBtns[i].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline;
                    m_LeftTabBtns[i].m_TabBtnLabel.effectColor = CLConst.TABBTN_ENABLEDOUTLINE_COLOR;
                    m_LeftTabBtns[i].m_TabBtnLabel.color = CLConst.TABBTN_ENABLED_COLOR;
                    m_LeftTabBtns[i].m_TabBtnLabel.transform.localScale =
                                                                       TAB_ENABLED_FONTSCALE;
                }
                else
                {
                    m_LeftTabBtns[i].m_TabBtnScale.enabled = true;
                    m_LeftTabBtns[i].m_TabBtnBGSprite.spriteName = "TabBtnBack";
                    m_LeftTabBtns[i].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline;
                    m_LeftTabBtns[i].m_TabBtnLabel.effectColor
                                       = CLConst.TABBTN_DISABLEDOUTLINE_COLOR;
                    m_LeftTabBtns[i].m_TabBtnLabel.color = CLConst.TABBTN_DISABLED_COLOR;
                    m_LeftTabBtns[i].m_TabBtnLabel.transform.localScale 
                                    = TAB_DISABLED_FONTSCALE;
                }
            }
        }
    }
    public int RightActiveTab
    {
        set
        {
            // This is independent of the left side; an index outside the right count leaves every
            // shown right tab unselected.
            m_RightActivatedTabIndex = value;
            for (int i = 0; i < m_RightActivatedTabCount; ++i)
            {
                if (i == m_RightActivatedTabIndex)
                {
                    m_RightTabBtns[i].m_TabBtnScale.enabled = false;
                    m_RightTabBtns[i].m_TabBtnBGSprite.spriteName = "TabBtnActive";
                    m_RightTabBtns[i].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline;
                    m_RightTabBtns[i].m_TabBtnLabel.effectColor = CLConst.TABBTN_ENABLEDOUTLINE_COLOR;
                    m_RightTabBtns[i].m_TabBtnLabel.color = CLConst.TABBTN_ENABLED_COLOR;
                    m_RightTabBtns[i].m_TabBtnLabel.transform.localScale =
                                                                       TAB_ENABLED_FONTSCALE;
                }
                else
                {
                    m_RightTabBtns[i].m_TabBtnScale.enabled = true;
                    m_RightTabBtns[i].m_TabBtnBGSprite.spriteName = "TabBtnBack";
                    m_RightTabBtns[i].m_TabBtnLabel.effectStyle = UILabel.Effect.Outline;
                    m_RightTabBtns[i].m_TabBtnLabel.effectColor
                                       = CLConst.TABBTN_DISABLEDOUTLINE_COLOR;
                    m_RightTabBtns[i].m_TabBtnLabel.color = CLConst.TABBTN_DISABLED_COLOR;
                    m_RightTabBtns[i].m_TabBtnLabel.transform.localScale 
                                    = TAB_DISABLED_FONTSCALE;
                }
            }
        }
    }
    #endregion
    //======================================================================
    // Find child Gameobjects
    private void FindGameObjects()
    {
        // The left hierarchy sits under Anchor_MM/Offset/LeftTab, with buttons under
        // TabUI/TabButtons/Btn00..Btn02.
        m_LeftTabObj = transform.Find("Anchor_MM/Offset/LeftTab").gameObject;
        m_LeftTabUIObj = m_LeftTabObj.transform.Find("TabUI").gameObject;
        m_LeftTabBtns = new GLStruct.TabButton[TABBUTTON_MAX_COUNT];

        // Tab Buttons
        Transform buttonTransform = null;
        for (int i = 0; i < TABBUTTON_MAX_COUNT; ++i)
        {
            buttonTransform = m_LeftTabUIObj.transform.Find("TabButtons/Btn" + i.ToString("00"));
            m_LeftTabBtns[i].m_TabBtnObj = buttonTransform.gameObject;
            m_LeftTabBtns[i].m_TabBtnScale = buttonTransform.GetComponent<UIButtonScale>();
            m_LeftTabBtns[i].m_TabBtnBGSprite = buttonTransform.Find("BGSprite").GetComponent<UISprite>();
            m_LeftTabBtns[i].m_TabBtnLabel = buttonTransform.Find("LabelOffset/BtnLabel").
                                                                                  GetComponent<UILabel>();
        }

        // Tab BG Sprite
        m_LeftBGSpriteObj = m_LeftTabObj.transform.Find("BGSprite").gameObject;

        // Right Tab
        m_RightTabObj = transform.Find("Anchor_MM/Offset/RightTab").gameObject;

        // The right side uses the same layout under RightTab; its close button is found afterwards
        // under the same root.
        m_RightTabUIObj = m_RightTabObj.transform.Find("TabUI").gameObject;
        m_RightTabBtns = new GLStruct.TabButton[TABBUTTON_MAX_COUNT];

        // Tab Buttons
        for (int i = 0; i < TABBUTTON_MAX_COUNT; ++i)
        {
            buttonTransform = m_RightTabUIObj.transform.Find("TabButtons/Btn" + i.ToString("00"));
            m_RightTabBtns[i].m_TabBtnObj = buttonTransform.gameObject;
            m_RightTabBtns[i].m_TabBtnScale = buttonTransform.GetComponent<UIButtonScale>();
            m_RightTabBtns[i].m_TabBtnBGSprite = buttonTransform.Find("BGSprite").GetComponent<UISprite>();
            m_RightTabBtns[i].m_TabBtnLabel = buttonTransform.Find("LabelOffset/BtnLabel").
                                                                                  GetComponent<UILabel>();
        }

        // Tab BG Sprite
        m_RightBGSpriteObj = m_RightTabObj.transform.Find("BGSprite").gameObject;

        // Close Button
        m_CloseBtnObj = m_RightTabObj.transform.Find("CloseBtn").gameObject;
        

        // Sprite, Label 컴포넌트들 캐시
        m_LeftBGSprite = m_LeftBGSpriteObj.GetComponent<UISprite>();
        m_RightBGSprite = m_RightBGSpriteObj.GetComponent<UISprite>();
    }

    // Functions
    private void InitScripts()
    {
        // Child UI Panel 파괴
        DestroyImmediate(transform.GetComponent<UIPanel>());


        // 버튼에 함수 등록
        for (int i = 0; i < TABBUTTON_MAX_COUNT; ++i)
        {
            // Each side's three buttons get their own handler name, and the close button is
            // registered separately below.
            GL.Inst.InstallButtonMsg(m_LeftTabBtns[i].m_TabBtnObj, gameObject, "OnLeftTabBtnClick");
            GL.Inst.InstallButtonMsg(m_RightTabBtns[i].m_TabBtnObj, gameObject, "OnRightTabBtnClick");
        }
        GL.Inst.InstallButtonMsg(m_CloseBtnObj, gameObject, "OnCloseBtnClick");
    }
    
    private void DoStretch()
    {
        // Each background is 58 shorter than its panel: a height of 500 gives 442.
        GL.Inst.StretchUIWidget(m_LeftBGSprite
                                , m_LeftTabWidth
                                , m_LeftTabHeight - 58.0f);
        GL.Inst.StretchUIWidget(m_RightBGSprite
                                , m_RightTabWidth
                                , m_RightTabHeight - 58.0f);

        Vector3 posVec3 = Vector3.zero;
        // Left width 400, right width 600 and gap 20 give a diff of 100, a left x of -310 and a
        // right x of 210. The panels then span -510..-110 and -90..510: a 20 gap with the pair
        // centered.
        float diffWidth = (m_RightTabWidth - m_LeftTabWidth) / 2.0f;

        posVec3 = m_LeftTabObj.transform.localPosition;
        posVec3.x = -m_LeftTabWidth / 2.0f - diffWidth - m_TabGap / 2.0f;
        m_LeftTabObj.transform.localPosition = posVec3;

        posVec3 = m_RightTabObj.transform.localPosition;
        posVec3.x = m_RightTabWidth / 2.0f - diffWidth + m_TabGap / 2.0f;
        m_RightTabObj.transform.localPosition = posVec3;

        posVec3 = m_LeftTabUIObj.transform.localPosition;
        // TabUI sits at the panel's top-left edge: width 400 and height 500 give (-200, 252.5).
        posVec3.x = -m_LeftTabWidth / 2.0f;
        posVec3.y = m_LeftTabHeight / 2.0f + 2.5f;
        m_LeftTabUIObj.transform.localPosition = posVec3;

        posVec3 = m_RightTabUIObj.transform.localPosition;
        posVec3.x = -m_RightTabWidth / 2.0f;
        posVec3.y = m_RightTabHeight / 2.0f + 2.5f;
        m_RightTabUIObj.transform.localPosition = posVec3;

        posVec3 = m_CloseBtnObj.transform.localPosition;
        // The close button is inset 45 from the right panel's top-right corner: width 600 and
        // height 500 give (255, 205).
        posVec3.x = m_RightTabWidth / 2.0f - 45.0f;
        posVec3.y = m_RightTabHeight / 2.0f - 45.0f;
        m_CloseBtnObj.transform.localPosition = posVec3;
    }

    private void SetPosTabUI()
    {
        // For each UIAnchor on a listed object or its children, the Offset child's x and y grow by
        // the left panel's position. Anchors without Offset are skipped, z is kept, and the shift
        // is additive, applied once.
        foreach (GameObject tempObj in m_LeftTabObjs)
        {
            var anchors = tempObj.GetComponentsInChildren<UIAnchor>();
            Transform tempTransform = null;
            Vector3 posVec3 = Vector3.zero;

            for (int i = 0; i < anchors.Length; ++i)
            {
                tempTransform = anchors[i].transform.Find("Offset");

                if (null != tempTransform)
                {
                    posVec3 = tempTransform.localPosition;
                    // An Offset at (0, 10) with the left panel at (-310, y 0) ends at (-310, 10).
                    posVec3.x += m_LeftTabObj.transform.localPosition.x;
                    posVec3.y += m_LeftTabObj.transform.localPosition.y;
                    tempTransform.localPosition = posVec3;
                }
            }
        }

        // This is the same shift for the right list, using the right panel's position.
        foreach (GameObject tempObj in m_RightTabObjs)
        {
            var anchors = tempObj.GetComponentsInChildren<UIAnchor>();
            Transform tempTransform = null;
            Vector3 posVec3 = Vector3.zero;

            for (int i = 0; i < anchors.Length; ++i)
            {
                tempTransform = anchors[i].transform.Find("Offset");

                if (null != tempTransform)
                {
                    posVec3 = tempTransform.localPosition;
                    posVec3.x += m_RightTabObj.transform.localPosition.x;
                    posVec3.y += m_RightTabObj.transform.localPosition.y;
                    tempTransform.localPosition = posVec3;
                }
            }
        }
    }

    // Callback Function
    void OnLeftTabBtnClick()
    {
        // Only shown left tabs are searched, and the loop stops at the first match.
        for (int i = 0; i < m_LeftActivatedTabCount; ++i)
        {
            if (UICamera.selectedObject == m_LeftTabBtns[i].m_TabBtnObj)
            {
                if (i != m_LeftActivatedTabIndex)
                {
                    if (m_LeftTabBtnClickCallBack != null)
                    {
                        // The index is not stored; the receiver sets LeftActiveTab to move the
                        // selection.
                        m_LeftTabBtnClickCallBack(i);
                    }
                }
                break;
            }
        }
    }

    void OnRightTabBtnClick()
    {
        for (int i = 0; i < m_RightActivatedTabCount; ++i)
        {
            if (UICamera.selectedObject == m_RightTabBtns[i].m_TabBtnObj)
            {
                if (i != m_RightActivatedTabIndex)
                {
                    if (m_RightTabBtnClickCallBack != null)
                    {
                        // Likewise, the receiver sets RightActiveTab.
                        m_RightTabBtnClickCallBack(i);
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
