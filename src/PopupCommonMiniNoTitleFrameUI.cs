/*
 * Builds the same kind of mini popup frame without a title. Start finds the background sprite and
 * close button, routes the close button's click to OnCloseBtnClick, and then stretches the
 * background to m_PopupWidth by m_PopupHeight, placing the close button near the top-right corner.
 * ChangePopupSize repeats that sizing step and, like any use of the found objects, needs Start to
 * have run first.
 */
using UnityEngine;

/// <summary>
/// 공통UI - 미니 팝업 프레임 (타이틀 없음)
/// </summary>
[AddComponentMenu("Project/Popup/Common/PopupCommonMiniNoTitleFrameUI")]
public class PopupCommonMiniNoTitleFrameUI : MonoBehaviour
{
	//============================================================
    // UI 변수
    //============================================================
	GameObject		m_BGSpriteObj					= null;	//BGSprite 오브젝트
	GameObject		m_CloseBtnObj					= null;	//닫기버튼 오브젝트
	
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
    // 게임오브젝트 찾기
    //============================================================
    private void FindGameObjects()
	{
		// Throws if either path is absent from the prefab, since Transform.Find then returns null.
		m_BGSpriteObj				= transform.Find("Anchor_MM/Offset/BGSprite").gameObject;
		m_CloseBtnObj				= transform.Find("Anchor_MM/Offset/CloseBtn").gameObject;
		
		
		m_BGSprite					= m_BGSpriteObj.GetComponent<UISprite>();		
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
					
		//닫기 버튼
		Vector3 vTmpPos = Vector3.zero;
		vTmpPos = m_CloseBtnObj.transform.localPosition;
		// The corner inset is 45 on both axes; for example, a 500 by 300 popup puts the button at
		// (205, 105) and keeps its z.
		vTmpPos.x = (m_PopupWidth / 2) - 45;
		vTmpPos.y = (m_PopupHeight / 2) - 45;
		m_CloseBtnObj.transform.localPosition = vTmpPos;
	}
	
	//============================================================
    // UI Event
    //============================================================
    void OnCloseBtnClick()
	{
		// Clicks are dropped while no callback is assigned.
		if(m_CloseBtnClickCallBack != null)
			m_CloseBtnClickCallBack();
	}
	//============================================================
    // Public
    //============================================================
    public void ChangePopupSize( float width, float height)
	{
		// Overwrites both sizes and reapplies DoStretch; because the positions are absolute, they
		// depend only on the latest size.
		m_PopupWidth = width;
		m_PopupHeight = height;
		
		DoStretch();
	}
}
