/*
 * Groups the per-mission guild entries of one quest, keyed by mission ID. AddSubQuestData fills
 * the dictionary, and the first accepted entry also sets QuestData and GuildTopQuestData while
 * they are still null. Readers can get a sorted copy of the entries, look one up by mission ID or
 * by OrderedID, or take the entry with the smallest mission ID.
 */
using UnityEngine;

using System;
using System.Linq;
using System.Collections.Generic;



public class GuildQuestData
{
    private QuestData m_QuestData;
    /// <summary>
    /// Holds the first accepted entry, not the one with the smallest mission ID; GetTopSubQuestData
    /// returns that one.
    /// </summary>
    private GuildSubQuestData m_GuildQuestData;      
    private Dictionary<int, GuildSubQuestData> m_SubQuestDataDict;

    public GuildQuestData()
    {
        this.m_QuestData = null;      
        this.m_SubQuestDataDict = new Dictionary<int, GuildSubQuestData>();
    }

    public QuestData QuestData
    {
        get{ return this.m_QuestData; }
        set{ this.m_QuestData = value; }
    }

    public GuildSubQuestData GuildTopQuestData
    {
        get { return this.m_GuildQuestData; }
        set { this.m_GuildQuestData = value; }
    }

    public int SubQuestCount
    {
        get{ return this.m_SubQuestDataDict.Keys.Count; }
    }
    
    public void AddSubQuestData(GuildSubQuestData questData)
    {
        // A repeated mission ID is logged and dropped, so the first entry for each mission is
        // kept.
        if (false == this.m_SubQuestDataDict.ContainsKey(questData.MissionID))
        {
            this.m_SubQuestDataDict.Add(questData.MissionID, questData);

            if (this.m_QuestData == null)
            {
                this.m_QuestData = questData.QuestData;
            }

            if (this.m_GuildQuestData == null)
            {
                this.m_GuildQuestData = questData;                              
            }
        }
        else
        {
            GL.Inst.DebugLogWarning("GuildQuestData::AddSubQuestData : QuestID:" + questData.QuestData.ID + " Mission ID:" + questData.MissionID + " is already Added.");
        }
    }

    /// <summary>
    /// Only the dictionary is emptied. QuestData and GuildTopQuestData keep their values, so later
    /// additions do not replace them.
    /// </summary>
    public void ClearSubQuestData()
    {
        this.m_SubQuestDataDict.Clear();
    }

    public List<GuildSubQuestData> SubQuestDataList()
    {
        List<GuildSubQuestData> result = new List<GuildSubQuestData>(this.m_SubQuestDataDict.Values);
        // Sorted by GuildSubQuestData.CompareTo. The copy can be changed without touching the
        // stored entries.
        result.Sort();
        return result;
    }

    public GuildSubQuestData GetSubQuestData(int missionID)
    {
        GuildSubQuestData result = null;
        this.m_SubQuestDataDict.TryGetValue(missionID, out result);
        return result;
    }

    public GuildSubQuestData GetSubQuestDataByOrderedID(long orderedID)
    {
        foreach (var item in this.m_SubQuestDataDict.Values)
        {
            if (item.OrderedID == orderedID)
                return item;
        }
        return null;
    }

    public GuildSubQuestData GetTopSubQuestData()
    {
        if (this.m_SubQuestDataDict == null || this.m_SubQuestDataDict.Keys.Count == 0)
            return null;

        // Example: if missions 30, 10 and 20 are added in that order, this returns 10, while
        // GuildTopQuestData holds 30.
        return this.m_SubQuestDataDict[this.m_SubQuestDataDict.Keys.Min()];
    }
}
