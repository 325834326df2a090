/*
 * Shows one board entry as a profile sprite and a title label, and passes clicks on the sprite to
 * a callback. Awake runs the lookup, the setup and the data fill in that order, so m_BoardData
 * must already hold its values when the component wakes. Changes made to m_BoardData after Awake
 * are not redrawn. The atlas is assigned before any sprite name is set, and clicks reach
 * OnProfileClick through the message installed on the sprite object.
 */
using UnityEngine;
using System;

[AddComponentMenu ("Project/Popup/Common/PopupCommonBoardProfileUI")]
public class PopupCommonBoardProfileUI : MonoBehaviour
{
	public ManageInfoData.BoardData m_BoardData;
	public Action<ManageInfoData.BoardData> m_ProfileClickCallBack;

	private GameObject m_ProfileSpriteObj;
	private GameObject m_ProfileNameLabelObj;
	private UISprite m_ProfileSprite;
	private UILabel m_ProfileNameLabel;
	private UIAtlas m_ProfileAtlas;
	
	// Use this for initialization
	void Awake()
	{
		FindGameObject();
		InitScripts();
		SetUIData();
	}
	
	/************************************************************************
	 * Protected Functions
	 ************************************************************************/
	// 게임 오브젝트 찾기
	void FindGameObject()
	{
		m_ProfileSpriteObj = transform.Find("ProfileSprite").gameObject;
		m_ProfileNameLabelObj = transform.Find("LabelOffset/NameLabel").gameObject;
		
		m_ProfileSprite = m_ProfileSpriteObj.GetComponent<UISprite> ();
		m_ProfileNameLabel = m_ProfileNameLabelObj.GetComponent<UILabel> ();
		
		m_ProfileAtlas = GL.Inst.LoadResMgrQuestNBoardProfileAtlas ();
		m_ProfileSprite.atlas = m_ProfileAtlas;
	}
	
	// 스크립트 초기화
	void InitScripts()
	{
		// If this object sits on a different layer from its parent, every descendant, this object
		// included, is moved to the parent's layer so the whole subtree matches it.
		if ( transform.parent != null && gameObject.layer != transform.parent.gameObject.layer )
		{
			// 하위 레이어 전부 조정
			Transform[] childs = transform.GetComponentsInChildren< Transform > ();
			foreach( Transform child in childs )
			{
				child.gameObject.layer = transform.parent.gameObject.layer;
			}
		}
		
		// DestroyImmediate removes this object's own UIPanel right away rather than at the end of
		// the frame.
		DestroyImmediate(GetComponent<UIPanel > ());
		
		GL.Inst.InstallButtonMsg(m_ProfileSpriteObj, gameObject, "OnProfileClick");
	}
	
	// 설정된 UI 정보로 적용
	void SetUIData()
	{
		m_ProfileSprite.spriteName = m_BoardData.ProfileSprite;
		m_ProfileNameLabel.text = m_BoardData.BoardTitle;
	}
	
	// profile click
	void OnProfileClick()
	{
		// With no callback set, a click does nothing, and the button sound is skipped as well.
		if ( m_ProfileClickCallBack != null )
		{
			GL.Inst.SoundMgr.PlayGlobalSound( GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal );
			m_ProfileClickCallBack( m_BoardData );
		}
	}
}
