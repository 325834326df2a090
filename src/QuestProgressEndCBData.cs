/// <summary>
/// Reply to ending a quest. QuestResCode: 0 rewarded (HiredLogID names the hire record of a hero
/// reward), 1 and 2 invalid target, 3 invalid shrine, 4 duplicate hero, 5 post not receivable,
/// 6 nothing to show.
/// </summary>
public class QuestProgressEndCBData : CommonCBData
{
    public int QuestResCode;
    public long HiredLogID;
}
