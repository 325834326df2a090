/*
 * Tracks one guild mission entry: the quest and mission it refers to, its progress state, its
 * timestamps, and per-condition counts and strings. The time flags find MissionData through
 * QuestData and combine its ReqTime with ProgressValue, which the time manager computes from
 * MissionStartTime. These flags need QuestData set and the mission present. CompareTo gives the
 * display order, and the same object also serves as an equality comparer keyed on quest, mission
 * and progress state.
 */
using UnityEngine;
using System.Collections;

using System;
using System.Collections.Generic;

using static GLEnum;

public class GuildSubQuestData : IComparable<GuildSubQuestData>, IEqualityComparer<GuildSubQuestData>
{
    private UserInfoData m_UserInfoData;
    private long m_OrderedID;
    private QuestData m_QuestData;
    private int m_MissionID;
    private GuildQuestProgressType m_ProgressType;
    private DateTime m_QuestCreatedTime;
    private DateTime m_MissionStartTime;
    private DateTime m_MissionEndTime;
    /// <summary>
    /// Both dictionaries are keyed by condition ID, and the first value stored for an ID is kept.
    /// </summary>
    private Dictionary<int, int> m_EndConditionCountDict;
    private Dictionary<int, string> m_EndConditionDataDict;

    public GuildSubQuestData()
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
        get{ return this.m_QuestData; }
        set{ this.m_QuestData = value; }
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
            if (this.m_QuestData == null)
                return null;
            // For an unknown mission this yields null after QuestData logs a warning.
            return this.m_QuestData.GetMissionData(this.m_MissionID);
        }
    }    

    public GuildQuestProgressType ProgressType
    {
        get{ return this.m_ProgressType; }
        set{ this.m_ProgressType = value; }
    }

    public DateTime QuestCreatedTime
    {
        get{ return this.m_QuestCreatedTime; }
        set{ this.m_QuestCreatedTime = value; }
    }

    public DateTime MissionStartTime
    {
        get{ return this.m_MissionStartTime; }
        set{ this.m_MissionStartTime = value; }
    }

    public DateTime MissionEndTime
    {
        get { return this.m_MissionEndTime; }
        set { this.m_MissionEndTime = value; }
    }    

    public bool IsNew
    {
        get { return this.m_ProgressType == GuildQuestProgressType.New; }
    }

    public bool IsOrdered
    {
        // Ordered and Reward count only while the mission is untimed or still has time left; New,
        // Finish and EndMission ignore time.
        get { return this.m_ProgressType == GuildQuestProgressType.Ordered && this.IsQuestProgressive; }
    }

    public bool IsReward
    {
        get { return this.m_ProgressType == GuildQuestProgressType.Reward && this.IsQuestProgressive; }
    }

    public bool IsFinish
    {
        get { return this.m_ProgressType == GuildQuestProgressType.Finish; }
    }    

    public bool IsEnd
    {
        get { return this.m_ProgressType == GuildQuestProgressType.EndMission; }
    }

    public bool IsQuestProgressive
    {
        // A ReqTime of zero or less marks an untimed mission, which stays progressive. A timed
        // mission stays progressive while RemainingSeconds is above zero.
        get { return (this.MissionData.ReqTime <= 0 || this.RemainingSeconds > 0) ; }
    }

    public bool IsTimeProgressive
    {
        get { return (this.MissionData.ReqTime > 0 && this.RemainingSeconds > 0); }
    }

    public bool IsInvalid
    {
        // Example: an Ordered entry with ReqTime 60 whose time has run out is invalid, while a New
        // entry never is.
        get { return (this.IsNew == false && IsQuestProgressive == false); }
    }

    public long RemainingSeconds
    {
        // With ReqTime 60 and ProgressValue 0.25 this gives ceil(0.75 * 60) = 45. The ceiling
        // counts a partial second as a whole one, so the value drops to zero or below only once
        // ProgressValue reaches 1.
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
        // A missing ID reads as 0, the same as a stored zero count.
        if (false == this.m_EndConditionCountDict.TryGetValue(conditionID, out result))
        {
            result = 0;
        }
        return result;
    }

    public void ClearConditionData() 
    {
        this.m_EndConditionDataDict.Clear();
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
        // TryGetValue leaves result null on a miss, so the miss branch returns string.Empty
        // explicitly.
        if (false == this.m_EndConditionDataDict.TryGetValue(conditionID, out result))
        {
            return string.Empty;
        }
        return result;
    }

    public int CompareTo(GuildSubQuestData other)
    {   
        // Both sides must have QuestData set. A difference in progress state or quest type is
        // settled by the priority keys; only entries that match on both fall back to ascending
        // OrderedID.
        if (this.m_ProgressType != other.ProgressType || m_QuestData.QuestType != other.QuestData.QuestType)
        {
            return QuestProgressTypeOrder(m_QuestData.QuestType, m_ProgressType).CompareTo(QuestProgressTypeOrder(other.QuestData.QuestType, other.ProgressType));
        }
        else
        {
            return this.m_OrderedID.CompareTo(other.OrderedID);
        }  
    }

    //퀘스트 타입과 진행타입에 따른 우선도
    private int QuestProgressTypeOrder(QuestType questType, GuildQuestProgressType progressType)   
    {          
        if (questType == QuestType.Guild)
        {
            // Guild quests score only the progress rank (1 to 5, or 99). Every other type scores
            // at least 1*100 + 1*10 = 110, so guild entries sort ahead of all other types.
            return this.ProgressTypeOrder(progressType) ; 
        }
        else 
        {
            // Example: a Main quest in New scores 2*100 + 1*10 = 210, and a Daily quest in Reward
            // scores 1*100 + 2*10 = 120. Among the listed quest types, which add at most 60,
            // progress outranks quest type.
            return this.ProgressTypeOrder(progressType) * 100 + this.QuestTypeOrder(questType) * 10;
        }
    }   

    private int QuestTypeOrder(QuestType questType)
    {
        int result = 0;
        switch (questType)
        {   
            case QuestType.Main: result = 1; break; //메인 퀘스트
            case QuestType.Daily: result = 2; break; //데일리 퀘스트
            case QuestType.CondSocial: result = 3; break; //준비중 : 조건 체크 소셜
            case QuestType.CondNormal: result = 4; break; //준비중 : 조건 체크 일반
            case QuestType.CondCheck: result = 5; break; //준비중 : 조건 체크 출첵
            case QuestType.Premium: result = 6; break; //패키지 퀘스트
            // Guild would land here too, but QuestProgressTypeOrder handles it before calling this
            // method.
            default: result = 99; break;
        }
        return result;
    }
    
    private int ProgressTypeOrder(GuildQuestProgressType progressType)
    {
        int result = 0;
		// Unlisted progress states rank 99, after EndMission.
		switch (progressType)
        {
            case GuildQuestProgressType.Reward: result = 1; break; //마지막 보상 완료. 중단 불가. 쿨타임 경과시 초기화로 리셋 가능.
            case GuildQuestProgressType.New: result = 2; break; //새로운 퀘스트. 중단 가능.
            case GuildQuestProgressType.Ordered: result = 3; break; //중간 단계 완료. 중단 가능.
            case GuildQuestProgressType.Finish: result = 4; break; //최종 단계 완료. 중단 불가. 쿨타임 경과시 초기화로 리셋 가능.
            case GuildQuestProgressType.EndMission: result = 5; break; //퀘스트 종료. 중단 불가. 초기화로 리셋 가능.
            default: result = 99; break;
        }
        return result;
    }
    
    public int GetHashCode(GuildSubQuestData co)
    {
        if (co == null) return 0;
        // Uses only fields that Equals also compares, so entries that are equal under Equals share
        // a hash.
        return co.m_MissionID.GetHashCode() ^ co.m_ProgressType.GetHashCode();
    }

    public bool Equals(GuildSubQuestData x1, GuildSubQuestData x2)
    {
        if (object.ReferenceEquals(x1, x2)) return true;
        if (object.ReferenceEquals(x1, null) || object.ReferenceEquals(x2, null)) return false;

        // QuestData does not override the single-argument Equals, so quests are compared here by
        // reference, not by ID.
        return x1.m_QuestData.Equals(x2.m_QuestData) && x1.m_MissionID == x2.m_MissionID && x1.m_ProgressType == x2.m_ProgressType;
    }
}
