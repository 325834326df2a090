/// <summary>
/// Reply to the quest count.
/// </summary>
public class QuestCountCBData : CommonCBData
{
}
