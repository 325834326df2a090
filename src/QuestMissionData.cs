/*
 * One mission of a quest, copied from its code-table entry: text format IDs, a required time, an
 * optional visual novel ID, end conditions keyed by condition ID, and rewards keyed by reward
 * type. The constructor fills both dictionaries through the Add methods, so duplicates are dropped
 * with a warning. Queries either look up by key and log misses, or scan the values by type without
 * logging.
 */
using UnityEngine;

using System.Collections.Generic;

using static GLEnum;

public class QuestMissionData
{
    private int m_ID;
    private long m_TitleFmID;
    private long m_MessageFmID;
    /// <summary>
    /// Zero or less means the progress classes treat the mission as untimed. A positive value is
    /// the span in seconds that their RemainingSeconds counts down from.
    /// </summary>
    private int m_ReqTime;
    private int m_VisualNovelID;
    private Dictionary<int, MissionEndCondition> m_EndConditionDict;
    /// <summary>
    /// Keyed by reward type, so a mission holds at most one reward per type.
    /// </summary>
    private Dictionary<QuestRewardType, MissionRewardData> m_RewardDataDict;

    public QuestMissionData()
    {
        this.m_EndConditionDict = new Dictionary<int, MissionEndCondition>();
        this.m_RewardDataDict = new Dictionary<QuestRewardType, MissionRewardData>();
    }

    public QuestMissionData(JStruct.QuestCodeData.QuestData.MissionData missionData)
    {
        this.m_EndConditionDict = new Dictionary<int, MissionEndCondition>();
        this.m_RewardDataDict = new Dictionary<QuestRewardType, MissionRewardData>();

        this.m_ID = missionData.MissionID;
        this.m_TitleFmID = missionData.MissionTitleFmID;
        this.m_MessageFmID = missionData.MissionMessageFmID;
        this.m_ReqTime = missionData.ReqTime;
        this.m_VisualNovelID = missionData.VisualNovelID;

        foreach (var item in missionData.EndConditionList)
        {
            this.AddEndCoditionData(new MissionEndCondition(item));            
        }

        foreach (var item in missionData.MissionRewardList)
        {
            this.AddRewardData(new MissionRewardData(item));
        }
    }

    public int ID
    {
        get { return this.m_ID; }
    }
    
    public long TitleFmID
    {
        get { return this.m_TitleFmID;}
    }

    public string Title
    {
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(this.m_TitleFmID); }
    }
    
    public long MessageFmID
    {
        get { return this.m_MessageFmID;}
    }

    public string Message
    {
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(this.m_MessageFmID); }
    }

    public int ReqTime
    {
        get { return this.m_ReqTime; }
    }

    public int VisualNovelID
    {
        get { return this.m_VisualNovelID; }
    }

    public bool HasVisualNovel
    {
        // Any value from 0 up counts as a visual novel; -1 or lower means none.
        get { return this.m_VisualNovelID > -1;}
    }    

    public void AddEndCoditionData(MissionEndCondition data)
    {
        if (this.m_EndConditionDict.ContainsKey(data.ID) == true)
        {
            GL.Inst.DebugLogWarning("QuestMissionData::AddEndCoditionData(" + data.ID + ") key has already existed!");
        }
        else
        {
            this.m_EndConditionDict.Add(data.ID, data);
        }   
    }

    public MissionEndCondition GetEndCoditionData(int id)
    {
        MissionEndCondition result = null;
        if (false == this.m_EndConditionDict.TryGetValue(id, out result))
        {
            GL.Inst.DebugLogWarning("QuestMissionData::GetEndCoditionData(" + id + "): key has not found!");
        }
        return result;
    }

    public MissionEndCondition GetEndConditionData(QuestEndType endType)
    {
        MissionEndCondition result = null;

        // Returns the first condition of the given type in dictionary enumeration order. If none
        // matches, it returns null without a warning.
        foreach (var item in this.m_EndConditionDict.Values)
        {
            if (item.EndType == endType)
            {
                result = item;
                break;
            }
        }
        return result;
    }

    public List<MissionEndCondition> GetEndCoditionDataList()
    {
        // Returns a new list, so callers can change it without affecting the mission.
        return new List<MissionEndCondition>(this.m_EndConditionDict.Values);
    }

    public void AddRewardData(MissionRewardData data)
    {
        if (this.m_RewardDataDict.ContainsKey(data.RewardType) == true)
        {
            GL.Inst.DebugLogWarning("QuestMissionData::AddRewardData(" + data.RewardType + ") key has already existed!");
        }
        else
        {
            this.m_RewardDataDict.Add(data.RewardType, data);
        }
    }    

    public MissionRewardData GetRewardData(QuestRewardType rewardType)
    {
        MissionRewardData result = null;      
        if (false == this.m_RewardDataDict.TryGetValue(rewardType, out result))
        {
            GL.Inst.DebugLogWarning("QuestMissionData::GetRewardData(" + rewardType + "): key has not found!");
        }
        return result;
    }

    public List<MissionRewardData> GetRewardDataList()
    {
        var reward = new List<MissionRewardData>(this.m_RewardDataDict.Values);
        // Sorted by MissionRewardData.CompareTo, which keeps the base class order.
        reward.Sort();
        return reward;       
    }
    
    public List<CommonRewardBase> GetCommonRewardDataList()
    {
        var rewards = new List<CommonRewardBase>();
        // Holds the same rewards as GetRewardDataList, but in a list of the base type, sorted by
        // the base type's default comparison.
        foreach(var item in m_RewardDataDict.Values)
        {
            rewards.Add(item);
        }        
        rewards.Sort();
        return rewards;
    }

    public bool HasHeroReward()
    {
        return this.HasRewardData(QuestRewardType.TakeHeroCard) || this.HasRewardData(QuestRewardType.ExchangeHeroCard);
    }

    public bool HasConsumeDiamonReward()
    {
        bool isConsumeValid = false;
        foreach (var item in this.m_RewardDataDict.Values)
        {
            if (item.RewardType == QuestRewardType.Diamond || item.RewardType == QuestRewardType.GuildDiamond)
            {
                // RewardCount includes FixRewardValue. For example, a raw -10 with 0.5 reads as
                // round(-15) = -15, so the sign holds while 1 + FixRewardValue stays positive.
                if (item.RewardCount < 0)
                {
                    isConsumeValid = true;
                    break;
                }
            }
        }
        return isConsumeValid;
    }

    public bool HasRewardData(QuestRewardType rewardType)
    {
        bool isValid = false;
        // The dictionary is keyed by reward type, so this scan gives the same answer as a key
        // check.
        foreach (var item in this.m_RewardDataDict.Values)
        {
            if (item.RewardType == rewardType)
            {
                isValid = true;
                break;
            }
        }
        return isValid;
    }

    public bool HasEndCondition( QuestEndType endType)
    {
        bool isValid = false;
        // True when at least one condition has the given type. Conditions are keyed by ID, so
        // several can share a type.
        foreach (var item in this.m_EndConditionDict.Values)
        {
            if (item.EndType == endType)
            {
                isValid = true;
                break;
            }
        }
        return isValid;
    }
}
