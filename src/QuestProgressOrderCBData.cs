/// <summary>
/// Reply to a quest progress order. QuestResCode: 0 done, 1 invalid target. ProgressType is the
/// state that was ordered.
/// </summary>
public class QuestProgressOrderCBData : CommonCBData
{
    public int QuestResCode;

    public GLEnum.QuestProgressType ProgressType;
}
