/*
 * The static definition of one quest, built from its code-table entry: type fields, text format
 * IDs, and its missions keyed by mission ID. Title and Description are resolved through the
 * localized string manager on each read. This class's comparer treats two quests as equal when
 * their IDs match.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

using static GLEnum;

public class QuestData : IEqualityComparer<QuestData>
{
    /// <summary>
    /// These fields are public and writable, so the read-only properties below do not prevent
    /// outside changes.
    /// </summary>
    public int m_ID;
    public QuestType m_QuestType;
    public DailyQuestType m_DailyQuestType;
    public QuestTargetType m_QuestTarget;
    public long m_TitleFmID;
    public long m_DescriptionFmID;
    public string m_ProfileSprite;       
    private Dictionary<int, QuestMissionData> m_MissionDataDict;

    public QuestData()
    {        
        this.m_MissionDataDict = new Dictionary<int, QuestMissionData>();
    }

    public QuestData(JStruct.QuestCodeData.QuestData questData)
    {
        this.m_MissionDataDict = new Dictionary<int, QuestMissionData>();

        this.m_ID = questData.QuestID;
        
        this.m_QuestType = questData.QuestType;
        this.m_DailyQuestType = questData.DailyQuestType;        
        this.m_QuestTarget = questData.QuestTarget;

        this.m_TitleFmID = questData.QuestTitleFmID;        
        this.m_DescriptionFmID = questData.DescriptionFmID;
        this.m_ProfileSprite = questData.ProfileSpriteName;
        
        // Missions are added in table order. For a repeated mission ID, the first one is kept and
        // a warning is logged.
        foreach (var item in questData.MissionDataList)
        {
            this.AddMissionData(new QuestMissionData(item));
        }
    }

    public int ID
    {
        get { return this.m_ID;}
    }

    public QuestType QuestType
    {
        get { return this.m_QuestType;}
    }

    public DailyQuestType DailyQuestType
    {
        get { return this.m_DailyQuestType; }
    }

    public QuestTargetType QuestTarget
    {
        get { return this.m_QuestTarget; }
    }
    
    public long TitleFmID
    {
        get { return this.m_TitleFmID;}
    }

    public string Title
    {
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(this.m_TitleFmID); }
    }
    
    public long DescriptionFmID
    {
        get { return this.m_DescriptionFmID;}
    }

    public string Description
    {
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(this.m_DescriptionFmID); }
    }

    public string ProfileSprite
    {
        get { return this.m_ProfileSprite; }
    }

    public void AddMissionData(QuestMissionData data)
    {
        if (this.m_MissionDataDict.ContainsKey(data.ID) == true)
        {
            GL.Inst.DebugLogWarning("QuestData::AddMissionData(" + data.ID + ") key has already existed!");
        }
        else
        {
            this.m_MissionDataDict.Add(data.ID, data);
        }                
    }

    public QuestMissionData GetMissionData(int id)
    {
        QuestMissionData result = null;      
        // A missing mission logs a warning and returns null, which MissionData on
        // GuildSubQuestData and UserQuestData passes on.
        if (false == this.m_MissionDataDict.TryGetValue(id, out result))
        {
            GL.Inst.DebugLogWarning("QuestData::GetMissionData(" + id + "): key has not found!");
        }
        return result;
    }

    public int GetHashCode(QuestData co)
    {        
        if (co == null) return 0;
        // Hashes the ID alone, matching Equals below, which also ignores every other field.
        return co.m_ID.GetHashCode();  
    }

    public bool Equals(QuestData x1, QuestData x2)
    {
        // Only callers that use this IEqualityComparer get ID equality; the single-argument Equals
        // inherited from object still compares references.
        if (object.ReferenceEquals(x1, x2)) return true;
        if (object.ReferenceEquals(x1, null) || object.ReferenceEquals(x2, null)) return false;
        
        return x1.m_ID == x2.m_ID; //아이디만 같으면 같은 퀘스트.
    }
}
