/*
 * Shows one choice of a visual novel branch as a button. Awake first decides whether the choice
 * can be picked, then finds its child widgets and widens them to m_BGWidth. It then fills in the
 * text and stacks the button below the choices with lower IDs. A click is passed to
 * m_VisualNovelUI only when the choice is selectable; an unselectable choice is drawn at half
 * alpha with its UIButtonScale turned off.
 */
using UnityEngine;

[AddComponentMenu(  "Project/Scenes/VisualNovelScene/UI/VNBranchNodeUI" )]
public class VNBranchNodeUI : MonoBehaviour
{
    public VisualNovelUI            m_VisualNovelUI;                // VisualNovelScene에 붙어있는 VisualNovelUI script
    public VNSceneBranchData        m_BranchData;                   // 표시할 데이터
    public VisualNovelLogData       m_LogData;                      // 로그 데이터
    /// <summary>
    /// Width handed to GL.Inst.StretchUIWidget for both the background sprite and the label, and
    /// used as the collider's x size in DoStretch.
    /// </summary>
    public int                      m_BGWidth;                      // 배경 넓이

    private GameObject              m_NodeBGSpriteObj;              // m_NodeBGSprite GameObject
    private GameObject              m_NodeLabelObj;                 // m_NodeLabel GameObject
    private UISprite                m_NodeBGSprite;                 // 버튼 배경 스프라이트
    private UILabel                 m_NodeLabel;                    // 버튼 텍스트 레이블
    private BoxCollider             m_BGBoxColl;                    // 터치 영역 감지를 위한 BoxCollider
    private UIButtonScale           m_UIButtonScale;                // NGUI의 UIButtonScale
    private bool                    m_EnableSelect;                 // 선택 가능상태

    // Use this for initialization
    void Awake()
    {
        // Awake reads m_BranchData and m_LogData, so both need values by the time it runs. With no
        // log data every choice is selectable; with log data only the choice whose ID equals
        // BranchNodeID is. This has to come before FindGameObjects, which reads m_EnableSelect.
        m_EnableSelect      = m_LogData == null || m_LogData.BranchNodeID == m_BranchData.ID;

        FindGameObjects();
        DoStretch();
        SetUIData();
        SetPosition();
    }

    void OnClick()
    {
        if( m_EnableSelect == true )
        {
            m_VisualNovelUI.OnBranchNodeClick( m_BranchData );
        }
    }

    // Find GameObject && Component
    private void FindGameObjects()
    {
        // Sprite
        m_NodeBGSpriteObj   = transform.Find( "BGSprite" ).gameObject;
        m_NodeLabelObj      = transform.Find( "LabelOffset/NodeLabel" ).gameObject;

        // Label
        m_NodeBGSprite  = m_NodeBGSpriteObj.GetComponent<UISprite>();
        m_NodeLabel     = m_NodeLabelObj.GetComponent<UILabel>();

        m_BGBoxColl         = GetComponent<BoxCollider>();
        m_UIButtonScale     = GetComponent<UIButtonScale>();
        // A disabled UIButtonScale gives no press feedback to a choice that cannot be taken.
        m_UIButtonScale.enabled = m_EnableSelect;

        // 비활성화일 때.
        if( m_EnableSelect == false )
        {
            Color color     = m_NodeBGSprite.color;
            // Halving dims the sprite without changing its tint, e.g. alpha 1 becomes 0.5 and 0.8
            // becomes 0.4.
            color.a         = color.a / 2; 
            m_NodeBGSprite.color = color;

            color           = m_NodeLabel.color;
            color.a         = color.a / 2; 
            m_NodeLabel.color = color;
        }
    }

    // do Stretch
    private void DoStretch()
    {
        // 배경 늘리기.
        GL.Inst.StretchUIWidget( m_NodeBGSprite, m_BGWidth );
        GL.Inst.StretchUIWidget( m_NodeLabel, m_BGWidth );

        // 터치 영역 늘리기.
        Vector3 size    = m_BGBoxColl.size;
        // Only x changes; the height is kept, and SetPosition later uses it as the row height.
        size.x          = m_BGWidth;
        m_BGBoxColl.size = size;
    }

    // set UI Data
    private void SetUIData()
    {
        // Label 1
        m_NodeLabel.text    = DM.Inst.UserInfoData.GetVNReplacedString( m_BranchData.Content );
    }

    // 위치 정보 세팅
    private void SetPosition()
    {
        // One row is the collider height plus a 30 gap. For example, height 60 and ID 2 move the
        // node down by (60 + 30) × 2 = 180, while ID 0 stays where it was placed.
        float offsetY   = m_BGBoxColl.size.y + 30f;                      // '30' 은 노드 간의 간격
        Vector3 pos     = transform.localPosition;
        pos.y           -= offsetY * m_BranchData.ID;
        transform.localPosition = pos;
    }
}
