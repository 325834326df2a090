/*
 * Runs the content area of the quest list popup. Each tab change clears the item panel; the first
 * change asks the server for the quest list, and later ones fill a recycled list of quest rows
 * from the user's quests that match the tab's quest types. Start runs its setup in a fixed order:
 * find the child objects, wire the button and the timer, fit the panel to the screen width, then
 * set the labels. The Daily tab shows a countdown to the next daily reset, updated each second by
 * a SimpleTimer. The other tabs show a replay button in its place.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[AddComponentMenu("Project/Popup/QuestListPopup/QuestListPopupContentsUI")]
public class QuestListPopupContentsUI : RecyclerView {

  public QuestListPopup m_QuestPopup = null;
  public UIPanel m_QuestPopupPanel = null;  
  public UserInfoData m_UserInfoData = null;

  GameObject m_ScrollBarUIObj;
  GameObject m_ItemPanelObj;
  GameObject m_ButtonUIObj;

  // EmptyMessage
  GameObject m_MessageUIObj;
  GameObject m_MessageBGSpriteObj;
  GameObject m_MessageLabelObj;

  GameObject m_VNItemSrcObj;
  GameObject m_QuestItemSrcObj;
  GameObject m_QuestItemBGSpriteObj;
  GameObject m_ReplayItemSrcObj;

  GameObject m_ReplayBtnObj;
  GameObject m_ReplayBtnLabelObj;

  GameObject m_UpdateTimeUIObj;
  GameObject m_UpdateTimeLabelObj;

  UIPanel m_ItemPanel;
  UISprite m_MessageBGSprite;
  UILabel m_MessageLabel;

  UILabel m_ReplayBtnLabel;
  UILabel m_UpdateTimeLabel;

  BoxCollider m_QuestItemBGBoxCollider;

  SimpleTimer m_Timer;
  DateTime m_ResetTime;

  /// <summary>
  /// True once SetRecyclerView has built the list. ClearListItem resets it, so the next fill builds
  /// the list again instead of updating it.
  /// </summary>
  bool m_IsQuestListLoad;
  /// <summary>
  /// Set to true before the request is sent, so later tab switches skip the server and build from
  /// the user data already held.
  /// </summary>
  bool m_IsQuestListLoaded;

  void Start() {

    m_IsQuestListLoaded = false;    

    FindGameObjects();
    InitScripts();
    DoStretch();
    SetUIData();
  }
  
  public GLEnum.QuestListType ActiveTab {
    set {
      // The countdown and the replay button share one spot, so exactly one of them is visible.
      bool isTimer = (value == GLEnum.QuestListType.Daily);
      m_UpdateTimeUIObj.SetActive(isTimer);
      m_ReplayBtnObj.SetActive(!isTimer);      
      // Clearing first also resets m_IsQuestListLoad, so SetQuestListItem below always takes its
      // build branch after a tab switch.
      ClearListItem();
      switch (value) {
      case GLEnum.QuestListType.Main :
      case GLEnum.QuestListType.Daily :
      case GLEnum.QuestListType.Weekly :           
        if (!m_IsQuestListLoaded) {
          m_IsQuestListLoaded = true;
          // The loading popup shown here is hidden in QuestListCallBack or ErrorAlertCallBack.
          GL.Inst.ShowLoadingPopup();
          GL.Inst.HttpNetMgr.QuestList(QuestListCallBack);
        } else {
          UpdateRewardMarkUI();
          SetQuestListItem();
        }
        break;
      }
    }
  }
  
  // 개별 Update
  public void UpdateItemUIStates(long orderedID) {
    // Only the row whose OrderedID matches gets the new data; every other row just refreshes its
    // own state. A null QuestData means the quest no longer exists, so the whole list is rebuilt
    // instead.
    UserQuestData userQuestData = m_UserInfoData.GetUserQuestData(orderedID);
    if (userQuestData.QuestData == null) {
      // 퀘스트 초기화
      ResetQuestListItem();
      return;
    }

    foreach (QuestListItemUI item in ViewItemUIDataList) {
      if (item.m_UserQuestData.OrderedID == orderedID) {
        UpdateRecyclerViewData<UserQuestData>(item, userQuestData);
      } else {
        item.UpdateItemUIState();
      }
    }
  }

  /// <summary>
  /// Because ClearListItem resets m_IsQuestListLoad, RefreshQuestListItem rebuilds the view rather
  /// than updating it in place.
  /// </summary>
  public void ResetQuestListItem() {
    ClearListItem();
    RefreshQuestListItem();
  }

  public void RefreshQuestListItem() {   
    switch (m_QuestPopup.ActiveTab) {
    case GLEnum.QuestListType.Main :
    case GLEnum.QuestListType.Daily :
    case GLEnum.QuestListType.Weekly :
      UpdateRewardMarkUI();
      SetQuestListItem();
      break;
    }
  }

  public void SetNewMarkUpdateRewardMark() {
    // Walks every tab value from Main up to, but not including, Count, and uses each one as an int
    // tab index. A null sprite, or a Unity object that tests false, is skipped.
    for (GLEnum.QuestListType i = GLEnum.QuestListType.Main; i < GLEnum.QuestListType.Count; ++i) {
      UISprite newMarkSprite = m_QuestPopup.GetActivateNewMarkSprite((int)i);
      if (newMarkSprite) {
        newMarkSprite.spriteName = SNConst.GetQuestEventBtnNewMarkSpriteName(GLEnum.QuestProgressType.Reward);
      }
    }
  }

  void FindGameObjects() {
    // These paths must match the prefab hierarchy. If Find returns null, the .gameObject access
    // throws.
    m_ScrollBarUIObj = transform.Find ("Anchor_TR/Offset/ScrollBarUI").gameObject;
    m_ItemPanelObj = transform.Find ("Anchor_TL/Offset/ItemPanel").gameObject;
    m_ButtonUIObj = transform.Find ("Anchor_TR/Offset/ButtonUI").gameObject;

    m_MessageUIObj = transform.Find ("Anchor_TM/Offset/MessageUI").gameObject;
    m_MessageBGSpriteObj = m_MessageUIObj.transform.Find ("BGSprite").gameObject;
    m_MessageLabelObj = m_MessageUIObj.transform.Find ("LabelOffset/MessageLabel").gameObject;

    m_VNItemSrcObj = m_ItemPanelObj.transform.Find ("VisualNovelItemUI").gameObject;
    m_QuestItemSrcObj = m_ItemPanelObj.transform.Find ("QuestItemUI").gameObject;
    m_QuestItemBGSpriteObj = m_QuestItemSrcObj.transform.Find ("BGSprite").gameObject;
    m_ReplayItemSrcObj = m_ItemPanelObj.transform.Find ("ReplayItemUI").gameObject;
    
    m_ReplayBtnObj = m_ButtonUIObj.transform.Find ("ReplayBtn").gameObject;
    m_ReplayBtnLabelObj = m_ReplayBtnObj.transform.Find ("LabelOffset/BtnLabel").gameObject;

    m_UpdateTimeUIObj = transform.Find ("Anchor_TR/Offset/UpdateTimeUI").gameObject;
    m_UpdateTimeLabelObj = m_UpdateTimeUIObj.transform.Find ("TitleLabel").gameObject;

    m_ItemPanel = m_ItemPanelObj.GetComponent<UIPanel>();
    m_MessageBGSprite = m_MessageBGSpriteObj.GetComponent<UISprite>();
    m_MessageLabel = m_MessageLabelObj.GetComponent<UILabel>();

    m_ReplayBtnLabel = m_ReplayBtnLabelObj.GetComponent<UILabel>();
    m_UpdateTimeLabel = m_UpdateTimeLabelObj.GetComponent<UILabel>();

    m_QuestItemBGBoxCollider = m_QuestItemBGSpriteObj.GetComponent<BoxCollider>();
    
    // One above the popup panel's depth, so the list draws over the popup background.
    m_ItemPanel.depth = m_QuestPopupPanel.depth + 1;

    // The item templates stay hidden. m_QuestItemSrcObj is handed to SetRecyclerView as the row
    // source.
    m_VNItemSrcObj.SetActive(false);
    m_QuestItemSrcObj.SetActive(false);
    m_ReplayItemSrcObj.SetActive(false);
  }

  void InitScripts() {
    
    GL.Inst.InstallButtonEvent (m_ReplayBtnObj, this, "OnReplayBtnClick");

    SetResetTime();
    // The guard keeps this method from adding a second timer component.
    if (m_Timer == null) {
      m_Timer = gameObject.AddComponent<SimpleTimer> ();
      m_Timer.m_Interval = 1.0f;
      m_Timer.m_IgnoreTimeScale = false;
      m_Timer.m_CallBack = UpdateRefreshTimeUI;
    }
    // Called once right away, so the label is filled before the first timer tick.
    UpdateRefreshTimeUI ();
  }
  
  void DoStretch() {
    // 게임 UI(소캠버스)의 Width Ex. 1280
    float uiCameraWidth = GL.Inst.UICameraScreenSize.x;    
    
    // ReSize
    Vector4 clipRegion = m_ItemPanel.baseClipRegion;
    // The clip width is the screen width minus 90, and the centre sits at half that width, so the
    // region starts at x 0. For a width of 1280, z is 1190 and x is 595, so the region covers 0 to
    // 1190.
    clipRegion.z = uiCameraWidth - 90f;
    clipRegion.x = clipRegion.z/2f;
    m_ItemPanel.baseClipRegion = clipRegion;
    
    // The message background is 60 narrower than the screen and the label 100 narrower, which
    // leaves the text inside its background.
    GL.Inst.StretchUIWidget(m_MessageBGSprite, uiCameraWidth - 60);
    GL.Inst.StretchUIWidget(m_MessageLabel, uiCameraWidth - 100);
  }

  void SetUIData() {
    Vector3 localScrollBarPosition = Vector3.zero;
    
    m_ReplayBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Replay);
    
    // ScrollBar Position
    localScrollBarPosition = m_ScrollBarUIObj.transform.localPosition;
    // Puts the scroll bar 500 past the screen width. For 1280 that is x 1780.
    localScrollBarPosition.x = GL.Inst.UICameraScreenSize.x + 500;
    m_ScrollBarUIObj.transform.localPosition = localScrollBarPosition;
  }

  void UpdateRewardMarkUI() {
    // Each tab's new-mark shows whether the user has an unclaimed reward in that tab's quest
    // types.
    m_QuestPopup.ActivateNewMark((int)GLEnum.QuestListType.Main, m_UserInfoData.IsUserQuestReward(GetQuestType(GLEnum.QuestListType.Main)));
    m_QuestPopup.ActivateNewMark((int)GLEnum.QuestListType.Daily, m_UserInfoData.IsUserQuestReward(GetQuestType(GLEnum.QuestListType.Daily)));
    m_QuestPopup.ActivateNewMark((int)GLEnum.QuestListType.Weekly, m_UserInfoData.IsUserQuestReward(GetQuestType(GLEnum.QuestListType.Weekly)));
  }

	void OnReplayBtnClick() {
		VNReplayListPopup popup = GL.Inst.PopupMgr.ShowPopup<VNReplayListPopup>();
    popup.ActiveTab = GLEnum.VNReplayListType.Replay;
  }

  void ClearListItem() {   
    // Destroys every child of the item panel and hides the list, the scroll bar and the empty
    // message. Later calls decide which of these to show again.
    GL.Inst.DestroyChildren(m_ItemPanelObj.transform);
    m_IsQuestListLoad = false;

    m_ScrollBarUIObj.SetActive(false);
    m_ItemPanelObj.SetActive(false);
    m_MessageUIObj.SetActive(false);
  }

  /// <summary>
  /// For any tab other than the three quest tabs the message stays an empty string. isEmpty shows
  /// the message and hides the scroll bar, or the reverse.
  /// </summary>
  protected override void ShowEmptyMessageUI(bool isEmpty) {
    string messageString = string.Empty;

    switch (m_QuestPopup.ActiveTab) {
    case GLEnum.QuestListType.Main:
    case GLEnum.QuestListType.Daily:
    case GLEnum.QuestListType.Weekly:
      messageString = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.NoInfoQuestListMessage);
      break;
    }
    m_MessageLabel.text = messageString;

    m_MessageUIObj.SetActive(isEmpty);
    m_ScrollBarUIObj.SetActive(!isEmpty);
  }

  protected override void SetViewUIData<T, U>(U itemUIObj, T itemDataObj) {  
    switch (m_QuestPopup.ActiveTab) {
      case GLEnum.QuestListType.Main:
      case GLEnum.QuestListType.Daily:
      case GLEnum.QuestListType.Weekly: {
        // Each row gets a link back to this object, a width equal to the clip width set in
        // DoStretch, and its quest data.
        QuestListItemUI viewItemUI = itemUIObj as QuestListItemUI;
        UserQuestData userQuestData = itemDataObj as UserQuestData;        
        
        viewItemUI.m_ContentsUI = this;
        viewItemUI.m_StretchXWidth = m_ItemPanel.baseClipRegion.z;
        viewItemUI.m_UserQuestData = userQuestData;        
        break; }
    }   
  }

  void SetQuestListItem() {
    List<UserQuestData> questList = m_UserInfoData.GetUserQuestValidList(GetQuestType(m_QuestPopup.ActiveTab));

    if (!m_IsQuestListLoad) {
      m_IsQuestListLoad = true;

      // ItemList RecyclerView Init      
      SetRecyclerView<UserQuestData, QuestListItemUI>(m_ItemPanelObj, m_QuestItemSrcObj, m_ItemPanel.baseClipRegion.w, m_QuestItemBGBoxCollider.size.y, questList);
    } else {
      UpdateRecyclerView<UserQuestData, QuestListItemUI>(questList, true);
    }
  }

  /// <summary>
  /// The Main tab covers four quest types, while Daily and Weekly cover one each. Any other value
  /// gives an empty array.
  /// </summary>
  GLEnum.QuestType[] GetQuestType(GLEnum.QuestListType listType) {
    List<GLEnum.QuestType> questTypeList = new List<GLEnum.QuestType>();
    switch (listType) {
      case GLEnum.QuestListType.Main:
        questTypeList.Add(GLEnum.QuestType.Main);
        questTypeList.Add(GLEnum.QuestType.CondNormal);
        questTypeList.Add(GLEnum.QuestType.CondSocial);
        questTypeList.Add(GLEnum.QuestType.CondCheck);
        break;
      case GLEnum.QuestListType.Daily:
        questTypeList.Add(GLEnum.QuestType.Daily);
        break;
      case GLEnum.QuestListType.Weekly:
        questTypeList.Add(GLEnum.QuestType.Weekly);
        break;
      default:
        break;
    }
    return questTypeList.ToArray();
  }

  #region Button CallBack

  void QuestListCallBack(CommonCBData cbData) {
    // The loading popup is hidden here only when the check returns true. ErrorAlertCallBack is
    // handed to the check as the alert callback.
    if (GL.Inst.CheckNTCommonCBData(cbData, ErrorAlertCallBack)) {
      GL.Inst.HideLoadingPopup();      
    }
  }

  void ErrorAlertCallBack( bool ok ) {
    // On error the loading popup is hidden and the whole quest popup is closed.
    GL.Inst.HideLoadingPopup();
    m_QuestPopup.ClosePopup();
  }

  #endregion

  void UpdateRefreshTimeUI() {        
    TimeSpan remainTime = GL.Inst.TimeMgr.GetRemainTime(m_ResetTime);
    // Once the reset time has passed, this tick computes the next reset and skips the label. The
    // next tick shows the new countdown.
    if (remainTime.TotalSeconds < 0) {      
      SetResetTime();
      return;
    }

    // 갱신 Time 설정
    m_UpdateTimeLabel.text = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.TradeShopRefreshTime, StringUtil.GetBuildTimeString(remainTime));
  }

  void SetResetTime() {
    const int addDays = 1;

    DateTime currentTime = GL.Inst.TimeMgr.ServerTime;    
    // The configured daily quest time is parsed as the reset time. If that time is not later than
    // the server time, it moves one day ahead. For example, if the parsed time is 04:00 and the
    // server time is 10:00 the same day, the reset becomes 04:00 the next day.
    m_ResetTime = GL.Inst.TimeMgr.ParseExactTime(DM.Inst.ManageData.DailyQuestTime);

    if (DateTime.Compare(currentTime, m_ResetTime) >= 0) {      
      m_ResetTime = m_ResetTime.AddDays(addDays);
    }
  }
}
