using UnityEngine;
using System.Collections;
using System.Collections.Generic;

#if UNITY_EDITOR
using UnityEditor;

using Shared;
#endif

[AddComponentMenu("Project/Popup/QuestListPopup/QuestListItemUI")]
public class QuestListItemUI : PopupCommonItemUIBase, System.IComparable<QuestListItemUI>, IRecyclerView
{
	private const float REWARD_EFFECT_DURATION = 0.5f;
	private const float DELAY_REWARD_EFFECT_DURATION = 0.1f;

	public QuestListPopupContentsUI m_ContentsUI;
	public UserQuestData m_UserQuestData;

	private GameObject m_QuestProfileParentObj;
	private GameObject m_QuestProfileUIObj;
	private GameObject m_DescUIObj;
	private GameObject m_DescTitleLabelObj;
	private GameObject m_ConditionObj;
	private GameObject m_ConditionLabelObj;
	private GameObject m_RewardUIObj;
	private GameObject m_RewardItemSrcObj;
	private GameObject m_RewardMessageLabelObj;
	private GameObject m_AcceptBtnObj;
	private GameObject m_AcceptBtnLabelObj;
	private GameObject m_ProgressBtnObj;
	private GameObject m_ProgressBtnLabelObj;
	private GameObject m_InvalidBtnObj;
	private GameObject m_InvalidBtnLabelObj;
	private GameObject m_RewardBtnObj;
	private GameObject m_RewardBtnLabelObj;
	private GameObject m_RewardedBtnObj;
	private GameObject m_RewardedBtnLabelObj;

	private UILabel m_DescTitleLabel;
	private UILabel m_ConditionLabel;
	private UILabel m_RewardMessageLabel;
	private UILabel m_AcceptBtnLabel;
	private UILabel m_ProgressBtnLabel;
	private UILabel m_InvalidBtnLabel;
	private UILabel m_RewardBtnLabel;
	private UILabel m_RewardedBtnLabel;

	private PopupCommonQuestProfileUI m_QuestProfileUI;
	private List<QuestRewardItemUI> m_RewardItemUIList;

	private long m_HiredLogID;
	public UserQuestData m_TempQuestData;

	public void UpdateItemUI<T>(T questData)
	{
		m_UserQuestData = questData as UserQuestData;
		UpdateUIData();
		m_QuestProfileUI.UpdateProfileUI();
		
		if (gameObject.activeSelf) UpdateRewardItemData();
	}

	private void OnEnable()
	{
		UpdateRewardItemData();
	}

	public void UpdateItemUIState()
	{
		UpdateUIData();
		m_QuestProfileUI.UpdateProfileUIState();
	}

	public void UpdateItemInPanel(bool inPanel)
	{
		m_QuestProfileParentObj.SetActive(inPanel);
		m_DescUIObj.SetActive(inPanel);
	}

	protected override void Awake()
	{
		base.Awake();

		m_RewardItemUIList = new List<QuestRewardItemUI>();

		m_HiredLogID = 0;
		m_TempQuestData = null;

		InitScripts();
		SetUIData();
	}

	protected override void FindGameObject()
	{
		base.FindGameObject();

		m_QuestProfileParentObj = m_AnchorLOffsetObj.transform.Find("ProfileUI").gameObject;
		m_QuestProfileUIObj = GL.Inst.LoadCommonQuestProfileUI(m_QuestProfileParentObj);

		m_DescUIObj = m_AnchorMOffsetObj.transform.Find("DescriptionUI").gameObject;
		m_DescTitleLabelObj = m_DescUIObj.transform.Find("Title/LabelOffset/TitleLabel").gameObject;
		m_ConditionObj = m_DescUIObj.transform.Find("Condition").gameObject;
		m_ConditionLabelObj = m_ConditionObj.transform.Find("LabelOffset/DescLabel").gameObject;
		m_RewardUIObj = m_DescUIObj.transform.Find("RewardUI").gameObject;
		m_RewardItemSrcObj = m_RewardUIObj.transform.Find("RewardItemSrc").gameObject;
		m_RewardMessageLabelObj = m_RewardUIObj.transform.Find("LabelOffset/MessageLabel").gameObject;

		m_AcceptBtnObj = m_AnchorROffsetObj.transform.Find("ButtonUI/Accept").gameObject;
		m_AcceptBtnLabelObj = m_AcceptBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;

		m_ProgressBtnObj = m_AnchorROffsetObj.transform.Find("ButtonUI/Progress").gameObject;
		m_ProgressBtnLabelObj = m_ProgressBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;

		m_InvalidBtnObj = m_AnchorROffsetObj.transform.Find("ButtonUI/Invalid").gameObject;
		m_InvalidBtnLabelObj = m_InvalidBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;

		m_RewardBtnObj = m_AnchorROffsetObj.transform.Find("ButtonUI/Reward").gameObject;
		m_RewardBtnLabelObj = m_RewardBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;

		m_RewardedBtnObj = m_AnchorROffsetObj.transform.Find("ButtonUI/Rewarded").gameObject;
		m_RewardedBtnLabelObj = m_RewardedBtnObj.transform.Find("LabelOffset/BtnLabel").gameObject;

		m_DescTitleLabel = m_DescTitleLabelObj.GetComponent<UILabel>();
		m_ConditionLabel = m_ConditionLabelObj.GetComponent<UILabel>();
		m_RewardMessageLabel = m_RewardMessageLabelObj.GetComponent<UILabel>();
		m_AcceptBtnLabel = m_AcceptBtnLabelObj.GetComponent<UILabel>();
		m_ProgressBtnLabel = m_ProgressBtnLabelObj.GetComponent<UILabel>();
		m_InvalidBtnLabel = m_InvalidBtnLabelObj.GetComponent<UILabel>();
		m_RewardBtnLabel = m_RewardBtnLabelObj.GetComponent<UILabel>();
		m_RewardedBtnLabel = m_RewardedBtnLabelObj.GetComponent<UILabel>();

		m_RewardMessageLabelObj.SetActive(false);
		m_RewardItemSrcObj.SetActive(false);
	}

	private void InitScripts()
	{
		m_QuestProfileUIObj.SetActive(false);
		m_QuestProfileUI = m_QuestProfileUIObj.AddComponent<PopupCommonQuestProfileUI>();
		m_QuestProfileUI.m_UserQuestData = m_UserQuestData;
		m_QuestProfileUI.m_ProfileEndingCallBack = OnQuestProfileEnding;
		m_QuestProfileUI.m_ProfileClickCallBack = m_QuestProfileUI.ShowProfilePopup;
		m_QuestProfileUI.m_ProgressTimerEndCallBack = UpdateUIData;
		m_QuestProfileUIObj.SetActive(true);

		GL.Inst.InstallButtonEvent(m_AcceptBtnObj, this, "OnAcceptBtnClick");
		GL.Inst.InstallButtonEvent(m_ProgressBtnObj, this, "OnProgressBtnClick");
		GL.Inst.InstallButtonEvent(m_InvalidBtnObj, this, "OnProgressBtnClick");
		GL.Inst.InstallButtonEvent(m_RewardBtnObj, this, "OnRewardBtnClick");
	}

	private void SetUIData()
	{
		m_AcceptBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Accept);
		m_ProgressBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Progress);
		m_InvalidBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Invalid);
		m_RewardBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Reward);
		m_RewardedBtnLabel.text = GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Rewarded);

		UpdateUIData();
		SetRewardItemData();
	}

	private void UpdateUIData()
	{
		m_DescTitleLabel.text = m_UserQuestData.QuestData.Title;
		m_QuestProfileUI.m_UserQuestData = m_UserQuestData;

		m_AcceptBtnObj.SetActive(m_UserQuestData.IsNew);
		m_ProgressBtnObj.SetActive(m_UserQuestData.IsOrdered);
		m_InvalidBtnObj.SetActive(m_UserQuestData.IsInvalid);
		m_RewardBtnObj.SetActive(m_UserQuestData.IsReward);
		m_RewardedBtnObj.SetActive(m_UserQuestData.IsFinish);
	}

	private void UpdateRewardItemData()
	{
		m_RewardItemUIList.Clear();
		foreach(Transform child in m_RewardItemSrcObj.transform.parent)
		{
			if(child.gameObject.activeSelf && child.name == m_RewardItemSrcObj.name) GameObject.Destroy(child.gameObject);
		}

		SetRewardItemData();
	}

	private void SetRewardItemData()
	{
		List<MissionRewardData> rewardDataList = m_UserQuestData.MissionData.GetRewardDataList();
		if(rewardDataList.Count == 0)
		{
			m_RewardMessageLabelObj.SetActive(true);
			m_RewardMessageLabel.text = GL.Inst.LocalStringMgr.GetMessageString(GLEnum.MessageStringType.QuestNoRewardMessage);
		}
		else
		{
			m_RewardMessageLabelObj.SetActive(false);

			GameObject rewardItemObj = null;
			QuestRewardItemUI rewardItemUI = null;
			int count = 0;
			Vector3 initSrcPos = Vector3.zero;
			foreach(MissionRewardData rewardData in rewardDataList)
			{
				if(count > 4) break;
				
				rewardItemObj = (GameObject)GameObject.Instantiate(m_RewardItemSrcObj);
				rewardItemObj.name = m_RewardItemSrcObj.name;
				rewardItemObj.transform.parent = m_RewardItemSrcObj.transform.parent;
				rewardItemObj.transform.localScale = m_RewardItemSrcObj.transform.localScale;
				initSrcPos = m_RewardItemSrcObj.transform.localPosition;
				rewardItemObj.transform.localPosition = initSrcPos;

				rewardItemUI = rewardItemObj.AddComponent<QuestRewardItemUI>();
				rewardItemUI.m_RewardData = rewardData;

				rewardItemObj.SetActive(true);

				m_RewardItemUIList.Add(rewardItemUI);
				++count;
			}

			Vector3 pos = m_RewardItemSrcObj.transform.localPosition;
			foreach(QuestRewardItemUI itemUI in m_RewardItemUIList)
			{
				itemUI.gameObject.transform.localPosition = pos;
				pos.x += itemUI.RewardWidth;
			}
		}
	}

	private void ShowRewardEffect()
	{
		QuestRewardItemUI rewardItemUI = null;
		for(int i = 0, max = m_RewardItemUIList.Count; i < max; ++i)
		{
			rewardItemUI = m_RewardItemUIList[i];
			rewardItemUI.ShowRewardEffect(REWARD_EFFECT_DURATION, DELAY_REWARD_EFFECT_DURATION * i);
		}
	}

	private void OnAcceptBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);

		if(m_UserQuestData.MissionData.HasEndCondition(GLEnum.QuestEndType.CallHellArmUnit))
		{
			GL.Inst.ShowConfirmPopup(GLEnum.MessageStringType.QuestCallHellArmUnitTitle,
									 GLEnum.MessageStringType.QuestCallHellArmUnitConfirm,
									 (bool ok) =>
			                         {
				                         if(!ok) return;
				                         CheckVisualNovel();
									 });
		}
		else
		{
			CheckVisualNovel();
		}
	}

	private void OnProgressBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		m_QuestProfileUI.ShowProfilePopup(m_UserQuestData, OnQuestProfileEnding);
	}

	private void OnRewardBtnClick()
	{
		GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
		ConfirmQuestProgressEnd();
	}

	private void OnQuestProfileEnding(UserQuestData questData, GLEnum.QuestProgressType progressType)
	{
		switch(progressType)
		{
		case GLEnum.QuestProgressType.Ordered:
			CheckVisualNovel();
			break;
		case GLEnum.QuestProgressType.Abandon:
			RequestQuestProgressOrder(progressType);
			break;
		case GLEnum.QuestProgressType.Reward:
			ConfirmQuestProgressEnd();
			break;
		case GLEnum.QuestProgressType.Again:
			AgainVisualNovel();
			break;
		}
	}

	private void AgainVisualNovel()
	{
		if(m_UserQuestData.MissionData.HasVisualNovel)
		{
			GL.Inst.ShowLoadingPopup();
			GL.Inst.HttpNetMgr.VisualNovelLogList(m_UserQuestData.MissionData.VisualNovelID,
			                                      AgainVisualNovelLogListCallBack);
		}
	}

	private void AgainVisualNovelLogListCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			if(DM.Inst.VNDataMgr.HasCurrVisualNovelLogEnd())
                {
				DM.Inst.VNDataMgr.SetCurrVisualNovel(m_UserQuestData.MissionData.VisualNovelID,
				                                     m_UserQuestData,
				                                     GL.Inst.SceneMgr.CurrSceneType);
				GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene, false);
			}
			else
			{
				GL.Inst.HideLoadingPopup();
			}
		}
	}

	private void CheckVisualNovel()
	{
		if(m_UserQuestData.MissionData.HasVisualNovel)
		{
			GL.Inst.ShowLoadingPopup();
			GL.Inst.HttpNetMgr.VisualNovelLogList(m_UserQuestData.MissionData.VisualNovelID,
			                                      VisualNovelLogListCallBack);
		}
		else
		{
			RequestQuestProgressOrder(GLEnum.QuestProgressType.Ordered);
		}
	}

	private void RequestQuestProgressOrder(GLEnum.QuestProgressType progressType)
	{
		GL.Inst.ShowLoadingPopup();
		m_TempQuestData = m_UserQuestData;
		GL.Inst.HttpNetMgr.QuestProgressOrder(m_UserQuestData.OrderedID,
		                                      progressType,
		                                      QuestProgressOrderCallBack);
	}

	private void ConfirmQuestProgressEnd()
	{
		if(m_UserQuestData.MissionData.HasConsumeDiamonReward())
		{
			GL.Inst.ShowConfirmPopup(GLEnum.MessageStringType.QuestRewardDiaConfirmTitle,
									 GLEnum.MessageStringType.QuestRewardDiaConfirmMessage,
									 RequestQuestProgressEnd);
		}
		else
		{
			RequestQuestProgressEnd(true);
		}
	}

	private void RequestQuestProgressEnd(bool ok)
	{
		if(ok)
		{
			GL.Inst.ShowLoadingPopup();
			m_TempQuestData = m_UserQuestData;
			GL.Inst.HttpNetMgr.QuestProgressEnd(m_UserQuestData.OrderedID,
			                                    QuestProgressEndCallBack);
		}
	}

	private void VisualNovelLogListCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			if(DM.Inst.VNDataMgr.HasCurrVisualNovelLogEnd())
			{
				RequestQuestProgressOrder(GLEnum.QuestProgressType.Ordered);
			}
			else
			{
				DM.Inst.VNDataMgr.SetCurrVisualNovel(m_UserQuestData.MissionData.VisualNovelID,
				                                     m_UserQuestData,
				                                     GL.Inst.SceneMgr.CurrSceneType);
				GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene, false);
			}
		}
	}

	private void QuestProgressOrderCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			QuestProgressOrderCBData orderCBData = cbData as QuestProgressOrderCBData;
			switch(orderCBData.QuestResCode)
			{
			case 0:
				if(orderCBData.ProgressType == GLEnum.QuestProgressType.Abandon)
				{
					RequestQuestList(true);
				}
				else
				{
					GL.Inst.HideLoadingPopup();

					if(m_UserQuestData.MissionData.HasEndCondition(GLEnum.QuestEndType.Review))
					{
					}
				}

				if(m_UserQuestData.MissionData.HasEndCondition(GLEnum.QuestEndType.CallHellArmUnit))
				{
					DM.Inst.UserInfoData.KingdomActionDataUpdate();
				}
				break;
			case 1:
				GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
				                       GLEnum.MessageStringType.InvalidTargetMessage,
									   RequestQuestList);
				break;
			default:
				GL.Inst.ShowNoResCodeAlertPopup();
				break;
			}
		}
	}

	private void QuestProgressEndCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			GL.Inst.HideLoadingPopup();

			QuestProgressEndCBData endCBData = cbData as QuestProgressEndCBData;
			switch(endCBData.QuestResCode)
			{
			case 0:
				m_HiredLogID = endCBData.HiredLogID;

				ShowRewardEffect();
				CheckQuestRewardGetHeroine();

				float delay = REWARD_EFFECT_DURATION;
				if(m_RewardItemUIList.Count > 0) delay += DELAY_REWARD_EFFECT_DURATION * m_RewardItemUIList.Count;
				StartCoroutine(DelayRequestQuestList(delay));
				break;
			case 1:
			case 2:
				GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
				                       GLEnum.MessageStringType.InvalidTargetMessage,
				                       RequestQuestList);
				break;
			case 3:
				GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
				                       GLEnum.MessageStringType.InvalidTargetMessage,
									   InvalidShrineAlertCallBack);
				break;
			case 4:
				GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
				                       GLEnum.MessageStringType.DuplicateHeroMessage,
									   RequestQuestList);
				break;
			case 5:
				GL.Inst.ShowAlertPopup(GLEnum.MessageStringType.InvalidTargetTitle,
				                       GLEnum.MessageStringType.CantShrineRecevedPostMessage,
				                       RequestQuestList);
				break;
			case 6:
				break;
			default:
				GL.Inst.ShowNoResCodeAlertPopup();
				break;
			}
		}
	}

	private void CheckQuestRewardGetHeroine()
	{
		//카카오 채널링인 경우 퀘스트 리워드가 해당하지 않음
		if (GL.Inst.IsKakao) return;

		StartCoroutine(QuestRewardGetHeroine());
	}

	private IEnumerator QuestRewardGetHeroine()
	{
		List<MissionRewardData> rewardDataList = m_UserQuestData.MissionData.GetRewardDataList();
		yield return new WaitForSeconds(DELAY_REWARD_EFFECT_DURATION * rewardDataList.Count);

		foreach(MissionRewardData rewardData in rewardDataList)
		{
			switch(rewardData.RewardType)
			{
			case GLEnum.QuestRewardType.TakeHeroCard:
			case GLEnum.QuestRewardType.ExchangeHeroCard:
				break;
			}
		}
	}

	private void QuestCompleteCheck()
	{
		if(m_UserQuestData.QuestData.QuestType != GLEnum.QuestType.Main) return;

		VisualNovelCategoryData lastMainQuestCategoryData
			= DM.Inst.VNDataMgr.GetLastMainQuestCategoryData(DM.Inst.UserInfoData.GetLastMainMissionID());

		List<VisualNovelReplayData.ReplayData> limitPossibleNvDataList
			= DM.Inst.VNDataMgr.VisualNovelReplayDataList(lastMainQuestCategoryData,
			                                              DM.Inst.UserInfoData.GetUserQuestReplayList());
		
		int totalCount = DM.Inst.VNDataMgr.GetCategoryCount(lastMainQuestCategoryData.CategoryID);
		int currCount = limitPossibleNvDataList.Count;

		int nextCategoryID = lastMainQuestCategoryData.CategoryID;
		if( totalCount != 0 && totalCount == currCount && nextCategoryID < 3
		   && DM.Inst.ConfigData.IsCurMainQuestChapterUpdated(lastMainQuestCategoryData.CategoryID))
		{
			DM.Inst.ConfigData.CurMainQuestChapter = lastMainQuestCategoryData.CategoryID;
		}
	}

	private IEnumerator DelayRequestQuestList(float delayTime)
	{
		yield return new WaitForSeconds(delayTime);
		RequestQuestList(true);
	}

	private void RequestQuestList(bool ok)
	{
		GL.Inst.HttpNetMgr.QuestList(QuestListCallBack);
	}

	private void QuestListCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData))
		{
			if(m_TempQuestData != null && m_TempQuestData.MissionData != null
			   && m_TempQuestData.MissionData.HasHeroReward())
			{
				GL.Inst.HttpNetMgr.TerritoryHeroList(TerritoryHeroListCallBack);
			}
			else
			{
				GL.Inst.HideLoadingPopup();
				QuestCompleteCheck();
			}
		}
	}

	private void TerritoryHeroListCallBack(CommonCBData cbData)
	{
		if(GL.Inst.CheckNTCommonCBData(cbData)) GL.Inst.HideLoadingPopup();
	}

	private void InvalidShrineAlertCallBack(bool ok)
	{
	}

	public int CompareTo(QuestListItemUI other)
	{
		return m_UserQuestData.CompareTo(other.m_UserQuestData);
	}
}
