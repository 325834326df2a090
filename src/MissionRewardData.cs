/*
 * One mission reward from the quest code table, with an optional fractional bonus applied when the
 * count is read.
 */
using UnityEngine;
using System;

public class MissionRewardData : CommonRewardBase, IComparable<MissionRewardData>
{
    private float m_FixRewardValue;
   
    public MissionRewardData() 
    {
        this.m_FixRewardValue = 0f;
    }

    public MissionRewardData(JStruct.QuestCodeData.QuestData.MissionData.MissionReward missionReward)
    {
        this.m_RewardType = missionReward.RewardType;
        this.m_RewardCount = missionReward.RewardCount;
        this.m_RewardTarget = missionReward.RewardTarget;
        this.m_ReplaceTarget = missionReward.ReplaceTarget;  
    }

    public float FixRewardValue
    {
        get { return this.m_FixRewardValue; }
        set { this.m_FixRewardValue = value; }
    }

    public override long RewardCount
    {
        get 
        { 
            // Example: a raw count of 100 with FixRewardValue 0.2 reads as round(100 * 1.2) = 120.
            // The setter stores the raw count, so a read can differ from the value written.
            return this.m_FixRewardValue == 0f ? m_RewardCount : (long)Math.Round(m_RewardCount * (1f + m_FixRewardValue));
        }
        set { this.m_RewardCount = value; }
    }
    

    public int CompareTo(MissionRewardData other)
    {
        // 미션 보상은 진행 순서대로 보여주기 되는 값들을 유지해야 한다고 해서 서버의 정렬 순서를 그대로 사용하겠음!
        return base.CompareTo(other); 
    }
}
