/*
 * Fills a popup's scrolling list with replay entries through the RecyclerView base. Start looks up
 * child objects by path, hides the item templates, places the scroll bar and stretches the clip
 * region and message UI to the UI camera width. Setting ActiveTab clears the list and rebuilds it
 * for the chosen tab. Both tabs bind VisualNovelReplayData to the replay item template, using
 * SetRecyclerView the first time and UpdateRecyclerView after that. The SetViewUIData and
 * ShowEmptyMessageUI overrides bind each row's data and switch between the list and an empty-list
 * message.
 */
using UnityEngine;
using System.Collections.Generic;
using GameDataEnum = GLEnum;

[AddComponentMenu("Project/Popup/VNReplayListPopup/VNReplayListPopupContentsUI")]
public class VNReplayListPopupContentsUI : RecyclerView
{
	#region ## Inspector public var...
	public VNReplayListPopup 	m_QuestPopup;
	public UIPanel				m_QuestPopupPanel;
	#endregion
	
	#region ## Inspector private var...
	[SerializeField] private GameObject 	m_ScrollBarUIObj;
	[SerializeField] private GameObject 	m_ItemPanelObj;
	[SerializeField] private GameObject 	m_ButtonUIObj;
	[SerializeField] private GameObject 	m_MessageUIObj;
	[SerializeField] private GameObject 	m_MessageBGSpriteObj;
	[SerializeField] private GameObject 	m_MessageLabelObj;

	[SerializeField] private GameObject 	m_VNItemSrcObj;
	[SerializeField] private GameObject 	m_VNItemBGSpriteObj;

	[SerializeField] private GameObject 	m_QuestItemSrcObj;

	[SerializeField] private GameObject		m_ReplayItemSrcObj;
	[SerializeField] private GameObject 	m_ReplayItemBGSpriteObj;

	[SerializeField] private GameObject 	m_UpdateTimeUIObj;

	[SerializeField] private UIPanel		m_ItemPanel;
	[SerializeField] private UISprite 		m_MessageBGSprite;
	[SerializeField] private UILabel 		m_MessageLabel;
	[SerializeField] private BoxCollider	m_VNItemBGBoxCollider;
	[SerializeField] private BoxCollider	m_ReplayItemBGBoxCollider;

	[SerializeField] private bool 			m_IsReplayListLoad;
	[SerializeField] private bool 			m_IsVNListLoad;

	#endregion
	
	#region ## Private & Protected var...
	public List<VisualNovelCategoryData> 		vnCategoryDataList;
	public List<VisualNovelReplayData> 			vnReplayDataList;
	public List<VisualNovelData> 				vnDataList;

	#endregion
	
	#region ## Property...
	/// <summary>
	/// Write-only. Every assignment first destroys the items and resets both load flags; a value
	/// other than the two handled tabs leaves the list cleared and hidden.
	/// </summary>
	public GameDataEnum.VNReplayListType ActiveTab
	{
		set
		{
			ClearListItem();
		    switch(value)
		    {
			case GameDataEnum.VNReplayListType.Replay:
				SetReplayListItem();
				break;

			case GameDataEnum.VNReplayListType.VisualNovel:
				SetVNListItem();
				break;
		    }
		}
	}
	#endregion

	#region ===== Public Methods...
	#endregion

	#region ===== Private & Protected Methods...
	/// <summary>
	/// Order matters: FindGameObjects fills the references that SetUI and DoStretch use.
	/// m_QuestPopupPanel must already be assigned in the inspector.
	/// </summary>
	private void Start()
	{
		FindGameObjects();
		SetUI();
		DoStretch();
	}

	private void FindGameObjects()
	{
		m_ScrollBarUIObj	= transform.Find("Anchor_TR/Offset/ScrollBarUI").gameObject;
		m_ItemPanelObj		= transform.Find("Anchor_TL/Offset/ItemPanel").gameObject;
		m_ButtonUIObj		= transform.Find("Anchor_TR/Offset/ButtonUI").gameObject;
		m_MessageUIObj		= transform.Find("Anchor_TM/Offset/MessageUI").gameObject;
		m_MessageBGSpriteObj= m_MessageUIObj.transform.Find("BGSprite").gameObject;
		m_MessageLabelObj	= m_MessageUIObj.transform.Find("LabelOffset/MessageLabel").gameObject;

		m_VNItemSrcObj		= m_ItemPanelObj.transform.Find("VisualNovelItemUI").gameObject;
		m_VNItemBGSpriteObj	= m_VNItemSrcObj.transform.Find("BGSprite").gameObject;

		m_QuestItemSrcObj	= m_ItemPanelObj.transform.Find("QuestItemUI").gameObject;

		m_ReplayItemSrcObj	= m_ItemPanelObj.transform.Find("ReplayItemUI").gameObject;
		m_ReplayItemBGSpriteObj	= m_ReplayItemSrcObj.transform.Find("BGSprite").gameObject;

		m_UpdateTimeUIObj	= transform.Find("Anchor_TR/Offset/UpdateTimeUI").gameObject;

		m_ItemPanel			= m_ItemPanelObj.GetComponent<UIPanel>();
		m_MessageBGSprite	= m_MessageBGSpriteObj.GetComponent<UISprite>();
		m_MessageLabel		= m_MessageLabelObj.GetComponent<UILabel>();
		m_VNItemBGBoxCollider = m_VNItemBGSpriteObj.GetComponent<BoxCollider>();
		m_ReplayItemBGBoxCollider = m_ReplayItemBGSpriteObj.GetComponent<BoxCollider>();

		// Draws the item panel one depth above the popup's own panel.
		m_ItemPanel.depth	= m_QuestPopupPanel.depth + 1;

		// The templates are kept hidden; rows are built from them rather than shown directly.
		m_VNItemSrcObj.SetActive(false);
		m_QuestItemSrcObj.SetActive(false);
		m_ReplayItemSrcObj.SetActive(false);

		m_ButtonUIObj.SetActive(false);
		m_UpdateTimeUIObj.SetActive(false);
	}
	
	private void SetUI()
	{
		Vector3 pos = Vector3.zero;

		// Set Scroll Bar UI...
		pos = m_ScrollBarUIObj.transform.localPosition;
		pos.x = GL.Inst.UICameraScreenSize.x * 10;
		m_ScrollBarUIObj.transform.localPosition = pos;
	}

	private void DoStretch()
	{
		float width		= GL.Inst.UICameraScreenSize.x;
		float height	= GL.Inst.UICameraScreenSize.y;

		// Item Panel...
		Vector4 clipRegion = m_ItemPanel.baseClipRegion;
		// The clip width is the screen width minus 40, and the centre is moved to half of that so
		// the region starts at the panel's origin. With a width of 720: z = 680 and x = 340.
		// SetViewUIData later hands this width to each row.
		clipRegion.z = width - 40f;
		clipRegion.x = clipRegion.z / 2;
		m_ItemPanel.baseClipRegion = clipRegion;

		// Message UI...
		GL.Inst.StretchUIWidget(m_MessageBGSprite, 		width - 60f);
		GL.Inst.StretchUIWidget(m_MessageLabel, 		width - 100f);
	}

	private void ClearListItem()
	{
		GL.Inst.DestroyChildren(m_ItemPanelObj.transform);
		m_IsVNListLoad = false;
		m_IsReplayListLoad = false;

		// All three stay hidden until the rebuild; ShowEmptyMessageUI turns the message or the
		// scroll bar back on.
		m_ScrollBarUIObj.SetActive(false);
		m_ItemPanelObj.SetActive(false);
		m_MessageUIObj.SetActive(false);
	}

	protected override void ShowEmptyMessageUI(bool isEmpty)
	{
		// An unhandled tab leaves the label empty.
		string messageStr = string.Empty;
		
		switch(m_QuestPopup.ActiveTab)
		{
		case GLEnum.VNReplayListType.Replay:
			messageStr = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NoInfoReplayListMessage);
			break;

		case GLEnum.VNReplayListType.VisualNovel:
			messageStr = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NoInfoReplayListMessage);
			break;
		}

		m_MessageLabel.text = messageStr;
		// Empty shows the message and hides the scroll bar; non-empty does the opposite.
		m_MessageUIObj.SetActive(isEmpty);
		m_ScrollBarUIObj.SetActive(!isEmpty);
	}

	protected override void SetViewUIData<T, U>(U itemUIObj, T itemDataObj) 
	{
		switch(m_QuestPopup.ActiveTab)
		{
		case GLEnum.VNReplayListType.Replay:
		case GLEnum.VNReplayListType.VisualNovel:
			// Both tabs bind the same row and data types; a mismatched type makes the `as` casts
			// give null.
			VNReplayItemUI itemUI = itemUIObj as VNReplayItemUI;
			VisualNovelReplayData vnReplayData = itemDataObj as VisualNovelReplayData;

			itemUI.m_ContentsUI = this;
			itemUI.m_StretchXWidth = m_ItemPanel.baseClipRegion.z;
			itemUI.m_VisualNovelReplayData = vnReplayData;
			break;
		}
	}

	#region ##### Item 관련 처리...
	private void SetReplayListItem()
	{
		vnCategoryDataList 	= DM.Inst.VNDataMgr.GetCategoryDataList();
		// The Replay tab builds from GetCategoryDataList and the user's quest replay list.
		vnReplayDataList 	= DM.Inst.VNDataMgr.VisualNovelReplayDataList( vnCategoryDataList, DM.Inst.UserInfoData.GetUserQuestReplayList() );

		if(m_IsReplayListLoad)
		{
			UpdateRecyclerView<VisualNovelReplayData, VNReplayItemUI>(vnReplayDataList, false);
		}
		else
		{
			m_IsReplayListLoad = true;
			// Passes the item panel as parent, the replay template, the clip height and the height
			// of the template's collider.
			SetRecyclerView<VisualNovelReplayData, VNReplayItemUI>(
				m_ItemPanelObj, m_ReplayItemSrcObj,
				m_ItemPanel.baseClipRegion.w, m_ReplayItemBGBoxCollider.size.y,
				vnReplayDataList 
				);
		}
	}

	private void SetVNListItem()
	{
		// Same flag, template and item type as the Replay tab; only the "All" data sources differ.
		vnCategoryDataList 	= DM.Inst.VNDataMgr.GetCategoryDataAllList();
		vnReplayDataList 	= DM.Inst.VNDataMgr.VisualNovelReplayDataAllList( vnCategoryDataList, DM.Inst.UserInfoData.GetUserQuestReplayList() );

		if(m_IsReplayListLoad)
		{
			UpdateRecyclerView<VisualNovelReplayData, VNReplayItemUI>(vnReplayDataList, false);
		}
		else
		{
			m_IsReplayListLoad = true;

			SetRecyclerView<VisualNovelReplayData, VNReplayItemUI>(
				m_ItemPanelObj, m_ReplayItemSrcObj,
				m_ItemPanel.baseClipRegion.w, m_ReplayItemBGBoxCollider.size.y,
				vnReplayDataList 
				);
		}
	}
	#endregion

	private void QuestListCallBack(CommonCBData cbData)
	{
		// Hides the loading popup on success and passes ErrorAlertCallBack as the failure handler.
		if(GL.Inst.CheckNTCommonCBData(cbData, ErrorAlertCallBack))
		{
			GL.Inst.HideLoadingPopup();
		}
	}

	private void ErrorAlertCallBack(bool ok)
	{
		// When the list cannot be fetched, the loading popup is hidden and the whole popup closes.
		GL.Inst.HideLoadingPopup();

		// Quest목록 가져오기 실패 시 팝업 닫음.
		m_QuestPopup.ClosePopup();
	}
	#endregion
}
