/*
 * Tracks a user's progress on one mission of a quest. It has the same time flags, condition
 * storage and comparer roles as the guild entry, plus an Abandon state. The time flags find
 * MissionData through QuestData and need both present. CompareTo orders entries for display by
 * quest type, then progress state, then newest OrderedID first.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;

using static GLEnum;

public class UserQuestData : IComparable<UserQuestData>, IEqualityComparer<UserQuestData>
{
    private UserInfoData m_UserInfoData;
    /// <summary>
    /// These public fields can be written directly, bypassing the properties below.
    /// </summary>
    public long m_OrderedID;
    public QuestData m_QuestData;
    public int m_MissionID;
    public QuestProgressType m_ProgressType;    
    public DateTime m_QuestCreatedTime;
    public DateTime m_MissionStartTime;
    public DateTime m_MissionEndTime;
    /// <summary>
    /// Condition counts and strings keyed by condition ID; the first value stored for an ID is
    /// kept.
    /// </summary>
    public Dictionary<int, int> m_EndConditionCountDict;
    public Dictionary<int, string> m_EndConditionDataDict;

    public UserQuestData()
    {
        this.m_EndConditionCountDict = new Dictionary<int, int>();
        this.m_EndConditionDataDict = new Dictionary<int, string>();
    }

    public UserInfoData UserInfoData
    {
        get { return this.m_UserInfoData; }
        set { this.m_UserInfoData = value; }
    }

    public long OrderedID
    {
        get { return this.m_OrderedID; }
        set { this.m_OrderedID = value; }
    }

    public QuestData QuestData
    {
        get { return this.m_QuestData; }
        set { this.m_QuestData = value; }
    }

    public int MissionID
    {
        get { return this.m_MissionID; }
        set { this.m_MissionID = value; }
    }

    public QuestMissionData MissionData
    {
        get
        {
            if (this.m_QuestData == null) return null;
            return this.m_QuestData.GetMissionData(this.m_MissionID);
        }
    }    

    public QuestProgressType ProgressType
    {
        get { return this.m_ProgressType; }
        set { this.m_ProgressType = value; }
    }

    public DateTime QuestCreatedTime
    {
        get { return this.m_QuestCreatedTime; }
        set { this.m_QuestCreatedTime = value; }
    }

    public DateTime MissionStartTime
    {
        get { return this.m_MissionStartTime; }
        set { this.m_MissionStartTime = value; }
    }

    public DateTime MissionEndTime
    {
        get { return this.m_MissionEndTime; }
        set { this.m_MissionEndTime = value; }
    }

    public bool IsNew
    {
        get { return this.m_ProgressType == QuestProgressType.New; }
    }

    public bool IsOrdered
    {
        // Ordered and Reward hold only while the mission is untimed or still has time left; New,
        // Abandon and Finish ignore time.
        get { return this.m_ProgressType == QuestProgressType.Ordered && this.IsQuestProgressive; }
    }

    public bool IsAbandon
    {
        get { return this.m_ProgressType == QuestProgressType.Abandon; }
    }

    public bool IsReward
    {
        get { return this.m_ProgressType == QuestProgressType.Reward && this.IsQuestProgressive; }
    }

    public bool IsFinish
    {
        get { return this.m_ProgressType == QuestProgressType.Finish; }
    }
        

    public bool IsQuestProgressive
    {
        // A ReqTime of zero or less marks an untimed mission, which stays progressive whatever
        // ProgressValue says.
        get { return (this.MissionData.ReqTime <= 0 || this.RemainingSeconds > 0); }
    }

    public bool IsTimeProgressive
    {
        get { return (this.MissionData.ReqTime > 0 && this.RemainingSeconds > 0); }
    }

    public bool IsInvalid
    {
        // An abandoned entry is always invalid. Otherwise, any non-New entry whose time has run
        // out is invalid, for example Finish on a timed mission with 0 seconds left.
        get { return (this.IsAbandon == true || (this.IsNew == false && IsQuestProgressive == false)); }
    }

    public long RemainingSeconds
    {
        // Example: ReqTime 120 and ProgressValue 0.5 give ceil(0.5 * 120) = 60 seconds. A partial
        // second rounds up, so zero or below is reached only when ProgressValue hits 1.
        get { return (long)System.Math.Ceiling((1f - this.ProgressValue) * this.MissionData.ReqTime); }
    }

    public float ProgressValue
    {
        get { return GL.Inst.TimeMgr.GetTimeProgressValue(this.m_MissionStartTime, this.MissionData.ReqTime); }
    }
    
    public void ClearConditionCount()
    {
        this.m_EndConditionCountDict.Clear();
    }

    public void AddConditionCount(int conditionID, int conditionCount)
    {
        if (this.m_EndConditionCountDict.ContainsKey(conditionID) == true)
        {
            GL.Inst.DebugLogWarning("UserQuestData::AddConditionCount(" + conditionID + ") key has already existed!");
        }
        else
        {
            this.m_EndConditionCountDict.Add(conditionID, conditionCount);
        }
    }

    public int GetConditionCount(int conditionID)
    {
        int result = 0;
        // A missing ID reads as 0, the same as a stored zero.
        if (false == this.m_EndConditionCountDict.TryGetValue(conditionID, out result))
        {
            result = 0;
        }
        return result;
    }

    public void AddConditionData(int conditionID, string conditiionString)
    {
        if (this.m_EndConditionDataDict.ContainsKey(conditionID) == true)
        {
            GL.Inst.DebugLogWarning("UserQuestData::AddConditionString(" + conditionID + ") key has already existed!");
        }
        else
        {
            this.m_EndConditionDataDict.Add(conditionID, conditiionString);
        }
    }

    public string GetConditionData(int conditionID)
    {
        string result = string.Empty;
        // TryGetValue sets result to null on a miss, so the miss branch returns string.Empty
        // explicitly.
        if (false == this.m_EndConditionDataDict.TryGetValue(conditionID, out result))
        {
            return string.Empty;
        }
        return result;
    }

    public int CompareTo(UserQuestData other)
    {
        // Both sides need QuestData set. Quest type decides first: Main is 1, Premium is 6 and
        // every other type is 99, so a Main quest comes before a Premium one whatever their
        // progress.
        int thisValue = QuestTypeOrder(this.m_QuestData.QuestType);
        int otherValue = QuestTypeOrder(other.QuestData.QuestType);
        if (thisValue != otherValue)
        {
            return thisValue.CompareTo(otherValue);
        }

        int thisValueProgress = this.ProgressTypeOrder(this.m_ProgressType);
        int otherValueProgress = this.ProgressTypeOrder(other.ProgressType);
        // Example: of two Main quests, one in Reward (1) and one in Ordered (2), the Reward one
        // comes first. New and Ordered tie at 2 and fall through to OrderedID.
        if (thisValueProgress != otherValueProgress)
        {
            return this.ProgressTypeOrder(this.m_ProgressType).CompareTo(ProgressTypeOrder(other.ProgressType));
        }

        //컨텐츠 기획자가 최근에 퀘스트를 한 부분이 상단에 올 수 있도록 해달라고 해서 체크!
        return other.OrderedID.CompareTo(this.m_OrderedID);
    }

    private int QuestTypeOrder(QuestType questType)
    {
        int result = 0;
        switch (questType)
        {   
            case QuestType.Main: result = 1; break; //메인 퀘스트
            case QuestType.Premium: result = 6; break; //패키지 퀘스트
            default: result = 99; break;
        }
        return result;
    }
    
    private int ProgressTypeOrder(QuestProgressType progressType)
    {
        int result = 0;
		switch (progressType)
        {
            case QuestProgressType.Reward: result = 1; break; //마지막 보상 완료. 중단 불가. 쿨타임 경과시 초기화로 리셋 가능.
            // New has no assignment of its own and falls through to Ordered's rank 2.
            case QuestProgressType.New: //새로운 퀘스트. 중단 가능.
            case QuestProgressType.Ordered: result = 2; break; //중간 단계 완료. 중단 가능.
            // Every state other than Reward, New and Ordered, including Abandon and Finish, ranks
            // 99 and goes last within its quest type.
            default: result = 99; break;
        }
        return result;
    }
    
    public int GetHashCode(UserQuestData co)
    {
        if (co == null) return 0;
        // Equals also requires the mission ID and progress state to match, so equal entries share
        // a hash. XOR can still collide for different pairs.
        return co.m_MissionID.GetHashCode() ^ co.m_ProgressType.GetHashCode();
    }

    public bool Equals(UserQuestData x1, UserQuestData x2)
    {
        if (object.ReferenceEquals(x1, x2)) return true;
        if (object.ReferenceEquals(x1, null) || object.ReferenceEquals(x2, null)) return false;

        // QuestData does not override the single-argument Equals, so this compares the quest
        // objects by reference.
        return x1.m_QuestData.Equals(x2.m_QuestData) && x1.m_MissionID == x2.m_MissionID && x1.m_ProgressType == x2.m_ProgressType;
    }
}
