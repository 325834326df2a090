/*
 * Frames an event popup. Start caches the background, close button and title under
 * Anchor_MM/Offset, removes this object's own UIPanel, and wires the close button to
 * m_CloseBtnClickCallBack. It then stretches the frame to m_PopupWidth by m_PopupHeight.
 * ChangePopupSize resizes the frame later.
 */
using UnityEngine;

[AddComponentMenu("Project/Popup/Common/EventRootFrameUI")]
public class EventRootFrameUI : MonoBehaviour {
	public System.Action m_CloseBtnClickCallBack;

	public float m_PopupWidth = 0.0f;
	public float m_PopupHeight = 0.0f;
    /// <summary>
    /// Read once in Start; changing it afterwards neither shows nor hides the button.
    /// </summary>
    public bool m_IsHideCloseBtn = false;

	private GameObject m_BGSpriteObj;
	private GameObject m_CloseBtnObj;
	private GameObject m_TitleUIObj;

	private UISprite m_BGSprite;

	// Use this for initialization
	void Start () {
		FindGameObjects();
		InitScripts();

		DoStretch();
	}

	private void FindGameObjects() {
		m_BGSpriteObj 		= transform.Find("Anchor_MM/Offset/BGSprite").gameObject;
		m_CloseBtnObj		= transform.Find("Anchor_MM/Offset/CloseBtn").gameObject;
		m_TitleUIObj		= transform.Find("Anchor_MM/Offset/TitleUI").gameObject;

		m_BGSprite		= m_BGSpriteObj.GetComponent<UISprite>();
        m_CloseBtnObj.SetActive(!m_IsHideCloseBtn);
	}

	void InitScripts() {

		// 기본 Panel은 삭제합니다
		DestroyImmediate(GetComponent<UIPanel>());
		
		GL.Inst.InstallButtonMsg(m_CloseBtnObj, this.gameObject, "OnCloseBtnClick");
	}

	void DoStretch()
	{
		GL.Inst.StretchUIWidget(m_BGSprite, m_PopupWidth, m_PopupHeight);

		Vector3 pos = Vector3.zero;

		pos = m_TitleUIObj.transform.localPosition;
		pos.x = 0;  
		// The title is centred 25 below the top edge, and the close button sits 55 in from the
		// right and 20 below the top. For example, 800x600 puts the title at y 275 and the close
		// button at (345, 280).
		pos.y = (m_PopupHeight / 2.0f) -25.0f; 
		m_TitleUIObj.transform.localPosition = pos;

		pos = m_CloseBtnObj.transform.localPosition;
		pos.x = (m_PopupWidth / 2.0f) - 55.0f;
		pos.y = (m_PopupHeight / 2.0f) - 20.0f;
		m_CloseBtnObj.transform.localPosition = pos;
	}

	void OnCloseBtnClick()
	{
		if(m_CloseBtnClickCallBack != null)
			m_CloseBtnClickCallBack();
	}

	/// <summary>
	/// Relies on references cached in Start, so it must be called after Start.
	/// </summary>
	public void ChangePopupSize(float width, float height)
	{
		m_PopupWidth = width;
		m_PopupHeight = height;
		
		DoStretch();
	}
}
