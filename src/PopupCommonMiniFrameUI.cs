/*
 * Builds a resizable mini popup frame with a title and a close button. Start first finds the
 * background sprite, close button and title objects under Anchor_MM/Offset, then routes the close
 * button to OnCloseBtnClick, then sizes and places everything from m_PopupWidth and m_PopupHeight.
 * The Title setter and ChangePopupSize use the references stored in Start, so they must only run
 * after it.
 */
using UnityEngine;

/// <summary>
/// 공통UI - 미니 팝업 프레임
/// </summary>
[AddComponentMenu("Project/Popup/Common/PopupCommonMiniFrameUI")]
public class PopupCommonMiniFrameUI : MonoBehaviour
{
	//============================================================
    // UI 변수
    //============================================================
	GameObject		m_BGSpriteObj					= null;	//BGSprite 오브젝트
	GameObject		m_CloseBtnObj					= null;	//닫기버튼 오브젝트
	GameObject		m_TitleUIObj					= null;	//타이틀 UI 오브젝트
	GameObject		m_TitleLabelObj					= null;	//타이틀라벨 오브젝트
	
	UISprite		m_BGSprite						= null;	//BGSprite
	UILabel			m_TitleLabel					= null;	//TitleLabel
	
	//============================================================
    // 콜백함수 변수
    //============================================================
	public System.Action	m_CloseBtnClickCallBack;		//닫기버튼 클릭콜백
	
	//============================================================
    // Local스크립트 변수
    //============================================================
	public float	m_PopupWidth					= 0.0f;	//팝업창 너비
	public float	m_PopupHeight					= 0.0f;	//팝업창 높이

    /// <summary>
    /// The order matters: InitScripts and DoStretch use the objects that FindGameObjects stores.
    /// </summary>
    void Start()
	{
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
	public string Title
	{
		set{	m_TitleLabel.text = value;}
	}
	
	//============================================================
    // 게임오브젝트 찾기
    //============================================================
    private void FindGameObjects()
	{
		// Transform.Find returns null when a path is missing, so each lookup here throws unless
		// the prefab has exactly this hierarchy.
		m_BGSpriteObj				= transform.Find("Anchor_MM/Offset/BGSprite").gameObject;
		m_CloseBtnObj				= transform.Find("Anchor_MM/Offset/CloseBtn").gameObject;
		m_TitleUIObj				= transform.Find("Anchor_MM/Offset/TitleUI").gameObject;
		m_TitleLabelObj				= m_TitleUIObj.transform.Find("LabelOffset/TitleLabel").gameObject;
		
		m_BGSprite					= m_BGSpriteObj.GetComponent<UISprite>();
		m_TitleLabel				= m_TitleLabelObj.GetComponent<UILabel>();
	}
	
	//============================================================
    // 버튼 및 스크립트 등록
    //============================================================
    void InitScripts()
	{
		Object.DestroyImmediate(GetComponent<UIPanel>());
		
		//닫기 버튼
		GL.Inst.InstallButtonMsg(m_CloseBtnObj, gameObject, "OnCloseBtnClick");
	}
	//============================================================
    // Stretch
    //============================================================
    void DoStretch()
	{
		//팝업배경 stretch
		GL.Inst.StretchUIWidget(m_BGSprite, m_PopupWidth, m_PopupHeight);		
		
		//타이틀 UI
		Vector3 vTmpPos = Vector3.zero;
		vTmpPos = m_TitleUIObj.transform.localPosition;
		// Positions are measured from the popup centre and keep their z. For a 600 by 400 popup
		// the title sits at x = -(300 - 155) = -145, y = 200 - 54 = 146, and the close button at x
		// = 300 - 45 = 255, y = 200 - 45 = 155.
		vTmpPos.x = -(( m_PopupWidth / 2 ) - 155);
		vTmpPos.y = (m_PopupHeight / 2) - 54;
		m_TitleUIObj.transform.localPosition  = vTmpPos;					
		
		//닫기 버튼
		vTmpPos = m_CloseBtnObj.transform.localPosition;
		vTmpPos.x = (m_PopupWidth / 2) - 45;
		vTmpPos.y = (m_PopupHeight / 2) - 45;
		m_CloseBtnObj.transform.localPosition = vTmpPos;
	}
	
	//============================================================
    // UI Event
    //============================================================
    void OnCloseBtnClick()
	{
		// While no callback is assigned, a click does nothing.
		if(m_CloseBtnClickCallBack != null)
			m_CloseBtnClickCallBack();
	}
	//============================================================
    // Public
    //============================================================
    public void ChangePopupSize( float width, float height)
	{
		// Stores the new size and reruns DoStretch, which sets both positions outright, so calling
		// it twice with the same size changes nothing.
		m_PopupWidth = width;
		m_PopupHeight = height;
		
		DoStretch();
	}
}
