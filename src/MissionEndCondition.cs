/*
 * A read-only copy of one mission end condition from the quest code table: its ID, its end type,
 * and five raw condition values whose meaning depends on the end type.
 */
using UnityEngine;
using static GLEnum;

public class MissionEndCondition
{
    /// <summary>
    /// QuestMissionData keys conditions by this ID, so a repeated ID within one mission is dropped
    /// there.
    /// </summary>
    private int m_ID;
    private QuestEndType m_EndType;
    /// <summary>
    /// The first condition value is stored as a long; the other four are ints.
    /// </summary>
    private long m_Condition1;
    private int m_Condition2;
    private int m_Condition3;
    private int m_Condition4;
    private int m_Condition5;

    public MissionEndCondition(JStruct.QuestCodeData.QuestData.MissionData.EndCondition endCondition)
    {
        this.m_ID = endCondition.ConditionID;
        this.m_EndType = endCondition.ConditionType;
        this.m_Condition1 = endCondition.Condition1;
        this.m_Condition2 = endCondition.Condition2;
        this.m_Condition3 = endCondition.Condition3;
        this.m_Condition4 = endCondition.Condition4;
        this.m_Condition5 = endCondition.Condition5;
    }

    public int ID
    {
        get { return this.m_ID; }
    }

    public QuestEndType EndType
    {
        get { return this.m_EndType; }
    }

    public long Condition1
    {
        get { return this.m_Condition1; }
    }

    public int Condition2
    {
        get { return this.m_Condition2; }
    }

    public int Condition3
    {
        get { return this.m_Condition3; }
    }

    public int Condition4
    {
        get { return this.m_Condition4; }
    }

    public int Condition5
    {
        get { return this.m_Condition5; }
    }
}
