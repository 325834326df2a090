using UnityEngine;
using System;
using System.Collections.Generic;

using static GLEnum;

/// <summary>
/// The player's own data: ID and names, kingdom, and the quest list from the QuestList reply.
/// The reply carries the quest definitions (QuestDataList, the shape of JStruct.QuestCodeData)
/// and the player's progress (UserQuestList).
/// </summary>
public class UserInfoData
{
	#region const define
	private const string NICKNAME_KEY				= "NickName";
	private const string LAST_MAIN_MISSION_KEY		= "LastMainMissionID";

	private const string USER_QUEST_LIST_KEY		= "UserQuestList";
	private const string ORDERED_ID_KEY				= "OrderedID";
	private const string QUEST_ID_KEY				= "QuestID";
	private const string MISSION_ID_KEY				= "MissionID";
	private const string PROGRESS_TYPE_KEY			= "ProgressType";
	private const string QUEST_CREATED_TIME_KEY		= "QuestCreatedTime";
	private const string MISSION_START_TIME_KEY		= "MissionStartTime";
	private const string MISSION_END_TIME_KEY		= "MissionEndTime";
	private const string END_CONDITION_LIST_KEY		= "EndConditionList";
	private const string CONDITION_ID_KEY			= "ConditionID";
	private const string CONDITION_COUNT_KEY		= "ConditionCount";
	private const string CONDITION_DATA_KEY			= "ConditionData";
	#endregion

	#region Member Variables
	// 퀘스트 목록이 새로 채워짐 / 퀘스트 하나가 바뀜(OrderedID)
	public Action UserQuestListUpdatedCallBack;
	public Action<long> UserQuestDataUpdatedCallBack;

	private string m_UserID = string.Empty;

	private Dictionary<int, QuestData> m_QuestDataDict = new Dictionary<int, QuestData>();
	// 서버 순서 유지
	private List<UserQuestData> m_UserQuestList = new List<UserQuestData>();
	#endregion

	#region Properties
	public string UserID
	{
		get { return m_UserID; }
		set { m_UserID = value; }
	}

	/// <summary>
	/// The name the player gave in the story; it replaces the name placeholder in story texts.
	/// Kept on the device.
	/// </summary>
	public string NickName
	{
		get { return PlayerPrefs.GetString(NICKNAME_KEY, string.Empty); }
		set { PlayerPrefs.SetString(NICKNAME_KEY, value); }
	}

	// 왕국 콘텐츠 없음: 왕국 미선택, 왕국 ID 0, 함락 시각 없음
	public GLEnum.KingdomType KingdomType { get { return GLEnum.KingdomType.None; } }
	public long CurrKingdomID { get { return 0; } }
	public DateTime KingdomCrackStartTime { get { return DateTime.MinValue; } }
	#endregion

	#region Visual Novel
	/// <summary>
	/// Story text with the name placeholder (ManageData.VNNickNameAlias, e.g. "[player]") replaced
	/// by the player's name; unchanged while the player has no name yet.
	/// </summary>
	public string GetVNReplacedString(string source)
	{
		string alias = DM.Inst.ManageData.VNNickNameAlias;
		string nickName = NickName;
		if (string.IsNullOrEmpty(source) || string.IsNullOrEmpty(alias) || string.IsNullOrEmpty(nickName))
			return source;

		return source.Replace(alias, nickName);
	}
	#endregion

	#region Diamond
	// 남은 시간(초)을 즉시 완료하는 데 필요한 다이아 수 (올림)
	public long GetRequiredDiaCount(long remainingSeconds)
	{
		int secondsPerDiamond = DM.Inst.ManageData.TaskSecondsPerDiamond;
		if (remainingSeconds <= 0 || secondsPerDiamond <= 0)
			return 0;

		return (remainingSeconds + secondsPerDiamond - 1) / secondsPerDiamond;
	}
	#endregion

	#region Kingdom
	// 왕국 행동 목록 갱신 요청
	public void KingdomActionDataUpdate()
	{
		GL.Inst.HttpNetMgr.KingdomActionCheck(KingdomActionCheckCallBack, true);
	}

	private void KingdomActionCheckCallBack(CommonCBData cbData)
	{
		GL.Inst.CheckNTCommonCBData(cbData);
	}
	#endregion

	#region Quest
	/// <summary>
	/// Replaces the quest list with the one in a QuestList reply; a null reply empties it.
	/// </summary>
	public void ExtractUserQuestList(Dictionary<string, object> dataDict)
	{
		m_UserQuestList.Clear();

		if (dataDict != null)
		{
			JStruct.QuestCodeData codeData = JsonUtility.FromJson<JStruct.QuestCodeData>(JsonUtil.JsonSerialize(dataDict));
			if (codeData.QuestDataList != null)
			{
				m_QuestDataDict.Clear();
				foreach (JStruct.QuestCodeData.QuestData questData in codeData.QuestDataList)
				{
					m_QuestDataDict[questData.QuestID] = new QuestData(questData);
				}
			}

			List<object> userQuestList = JsonUtil.GetListValue(dataDict, USER_QUEST_LIST_KEY);
			if (userQuestList != null)
			{
				foreach (object userQuest in userQuestList)
				{
					m_UserQuestList.Add(MakeUserQuestData(userQuest as Dictionary<string, object>));
				}
			}
		}

		if (UserQuestListUpdatedCallBack != null)
			UserQuestListUpdatedCallBack();
	}

	/// <summary>
	/// Puts one changed quest (a UserQuestList entry) in place of the one with its OrderedID.
	/// </summary>
	public void ExtractUserQuestData(Dictionary<string, object> userQuestDict)
	{
		UserQuestData userQuestData = MakeUserQuestData(userQuestDict);
		int index = m_UserQuestList.FindIndex(data => data.OrderedID == userQuestData.OrderedID);
		if (index >= 0)
			m_UserQuestList[index] = userQuestData;
		else
			m_UserQuestList.Add(userQuestData);

		if (UserQuestDataUpdatedCallBack != null)
			UserQuestDataUpdatedCallBack(userQuestData.OrderedID);
	}

	/// <summary>
	/// Never null: an unknown ID gives an empty quest whose QuestData is null, meaning the list was
	/// reset.
	/// </summary>
	public UserQuestData GetUserQuestData(long orderedID)
	{
		UserQuestData userQuestData = m_UserQuestList.Find(data => data.OrderedID == orderedID);
		if (userQuestData == null)
		{
			userQuestData = new UserQuestData();
			userQuestData.UserInfoData = this;
			userQuestData.OrderedID = orderedID;
		}
		return userQuestData;
	}

	/// <summary>
	/// Quests of these types that can be shown: known definition and mission, not abandoned; in
	/// the list's order (UserQuestData.CompareTo), which the quest list keeps when it updates.
	/// </summary>
	public List<UserQuestData> GetUserQuestValidList(QuestType[] questTypes)
	{
		List<UserQuestData> validList = m_UserQuestList.FindAll(data => IsValidQuest(data) && Array.IndexOf(questTypes, data.QuestData.QuestType) >= 0);
		validList.Sort();
		return validList;
	}

	// 보상 받을 퀘스트가 있는지 (탭 New 마크)
	public bool IsUserQuestReward(QuestType[] questTypes)
	{
		return GetUserQuestValidList(questTypes).Exists(data => data.IsReward);
	}

	// 진행 중인 메인 퀘스트 (없으면 null)
	public UserQuestData GetMainQuestData()
	{
		return m_UserQuestList.Find(data => IsValidQuest(data) && data.QuestData.QuestType == QuestType.Main && data.IsFinish == false);
	}

	/// <summary>
	/// The highest main mission finished, at least the one stored under "LastMainMissionID".
	/// </summary>
	public int GetLastMainMissionID()
	{
		int lastMissionID = PlayerPrefs.GetInt(LAST_MAIN_MISSION_KEY, 0);
		foreach (UserQuestData data in m_UserQuestList)
		{
			if (IsValidQuest(data) && data.QuestData.QuestType == QuestType.Main && data.IsFinish)
				lastMissionID = Mathf.Max(lastMissionID, data.MissionID);
		}
		return lastMissionID;
	}

	// 스토리를 이미 본 퀘스트 (수락 이후) - 다시보기 목록
	public List<UserQuestData> GetUserQuestReplayList()
	{
		return m_UserQuestList.FindAll(data => IsValidQuest(data) && data.MissionData.HasVisualNovel &&
			(data.ProgressType == QuestProgressType.Ordered || data.ProgressType == QuestProgressType.Reward ||
			 data.ProgressType == QuestProgressType.Finish));
	}

	private bool IsValidQuest(UserQuestData data)
	{
		return data.QuestData != null && data.MissionData != null && data.IsAbandon == false;
	}

	private UserQuestData MakeUserQuestData(Dictionary<string, object> userQuestDict)
	{
		UserQuestData userQuestData = new UserQuestData();
		userQuestData.UserInfoData = this;
		userQuestData.OrderedID = JsonUtil.GetLongValue(userQuestDict, ORDERED_ID_KEY);
		userQuestData.MissionID = JsonUtil.GetIntValue(userQuestDict, MISSION_ID_KEY);
		userQuestData.ProgressType = (QuestProgressType)JsonUtil.GetIntValue(userQuestDict, PROGRESS_TYPE_KEY);
		userQuestData.QuestCreatedTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(userQuestDict, QUEST_CREATED_TIME_KEY));
		userQuestData.MissionStartTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(userQuestDict, MISSION_START_TIME_KEY));
		userQuestData.MissionEndTime = GL.Inst.TimeMgr.ParseExact(JsonUtil.GetStringValue(userQuestDict, MISSION_END_TIME_KEY));

		QuestData questData = null;
		m_QuestDataDict.TryGetValue(JsonUtil.GetIntValue(userQuestDict, QUEST_ID_KEY), out questData);
		userQuestData.QuestData = questData;

		List<object> conditionList = JsonUtil.GetListValue(userQuestDict, END_CONDITION_LIST_KEY);
		if (conditionList != null)
		{
			foreach (object condition in conditionList)
			{
				Dictionary<string, object> conditionDict = condition as Dictionary<string, object>;
				int conditionID = JsonUtil.GetIntValue(conditionDict, CONDITION_ID_KEY);
				userQuestData.AddConditionCount(conditionID, JsonUtil.GetIntValue(conditionDict, CONDITION_COUNT_KEY));
				userQuestData.AddConditionData(conditionID, JsonUtil.GetStringValue(conditionDict, CONDITION_DATA_KEY));
			}
		}
		return userQuestData;
	}
	#endregion
}
