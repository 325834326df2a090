/*
 * Lays out an optional icon and a text label side by side, following a chosen alignment. Awake
 * finds the two children and applies the public fields once. After changing any field, call
 * UpdateUIData. It first writes the sprite, text, color and scales, then positions the pieces,
 * because placement measures the label's printed size and depends on whether the icon is active.
 */
using UnityEngine;

[AddComponentMenu ("Project/Popup/Common/PopupCommonIconTextUI")]
public class PopupCommonIconTextUI : MonoBehaviour
{
	public enum Align
	{
		/// <summary>
		/// SetUIPos has no case for None: it only logs a warning and leaves positions unchanged.
		/// </summary>
		None,
		Left,
		Center,
		Right
	}
	
	public Align m_Align;
	public UIAtlas m_UIAtlas;
	public string m_IconName;
	public string m_Text;
	public float m_IconScale = 1f;
	public float m_TextScale = 1f;
	public Color m_TextColor = Color.white;
	
	private GameObject m_IconSpriteObj;
	private GameObject m_TextLabelObj;
	
	private UISprite m_IconSprite;
	private UILabel m_TextLabel;

	// Use this for initialization
	void Awake ()
	{
		FindGameObject ();
		UpdateUIData ();
	}
	
	/************************************************************************
	 * Public Functions
	 ************************************************************************/
	// UI 정보 갱신
	public void UpdateUIData()
	{
		SetUIData ();
		SetUIPos ();
	}
	
	/************************************************************************
	 * Protected Functions
	 ************************************************************************/
	// 게임 오브젝트 찾기
	void FindGameObject()
	{
		m_IconSpriteObj = transform.Find ("IconSprite").gameObject;
		m_TextLabelObj = transform.Find ("TextLabel").gameObject;
		
		m_IconSprite = m_IconSpriteObj.GetComponent<UISprite> ();
		m_TextLabel = m_TextLabelObj.GetComponent<UILabel> ();
	}
	
	// 설정된 UI 정보로 적용
	void SetUIData()
	{
		if ( m_UIAtlas != null )
		{
			m_IconSprite.atlas = m_UIAtlas;
		}
		
		// An empty or null icon name hides the icon, which then counts as zero width in SetUIPos.
		if( string.IsNullOrEmpty( m_IconName ) == false )
		{
			m_IconSpriteObj.SetActive (true);
			m_IconSprite.spriteName = m_IconName;
			m_IconSpriteObj.transform.localScale = new Vector2 (m_IconScale, m_IconScale);
		}
		else
		{
			m_IconSpriteObj.SetActive (false);
		}
		
		m_TextLabel.text = m_Text;
		m_TextLabel.color = m_TextColor;
		m_TextLabelObj.transform.localScale = new Vector2 (m_TextScale, m_TextScale);
	}
	
	//  UI 위치셋팅
	void SetUIPos()
	{
		// Widths are truncated to ints, and the gap between icon and text is a third of the scaled
		// icon width.
		int iconWidth = m_IconSpriteObj.activeSelf == true  ? (int)( m_IconSprite.width * m_IconScale ) : 0;
		int textWidth = (int)( m_TextLabel.printedSize.x * m_TextScale );
		int space = iconWidth / 3;
		int totalWidth = iconWidth + space + textWidth;
		
		switch( m_Align )
		{
		// Left moves only the label, to 1.5 icon widths, and leaves the icon where it is; with no
		// icon the label goes to x = 0.
		case Align.Left:
		{
			Vector2 uiPos = m_TextLabelObj.transform.localPosition;
			uiPos.x = iconWidth + ( iconWidth / 2 );
			m_TextLabelObj.transform.localPosition = uiPos;
			break;
		}
		// Example: icon 30 wide and text 60 wide give a space of 10 and a total of 100, so the
		// icon goes to -50 and the label to 50 - 60 = -10.
		case Align.Center:
		{
			int halfTotalWidth = totalWidth / 2;
			
			Vector2 uiPos = m_IconSpriteObj.transform.localPosition;
			uiPos.x = -halfTotalWidth;
			m_IconSpriteObj.transform.localPosition = uiPos;
			
			uiPos = m_TextLabelObj.transform.localPosition;
			uiPos.x = halfTotalWidth - textWidth;
			m_TextLabelObj.transform.localPosition = uiPos;
			break;
		}
		// Right makes the group end at x = 0, with the icon at minus the total width and the label
		// at minus the text width.
		case Align.Right:
		{
			Vector2 uiPos = m_IconSpriteObj.transform.localPosition;
			uiPos.x = -totalWidth;
			m_IconSpriteObj.transform.localPosition = uiPos;
			
			uiPos = m_TextLabelObj.transform.localPosition;
			uiPos.x = -textWidth;
			m_TextLabelObj.transform.localPosition = uiPos;
			break;
		}
		default:
			GL.Inst.DebugLogWarning ( "PopupCommonIconTextUI::SetUIPos UnSetting Align!!!" );
			break;
		}
	}
}
