/// <summary>
/// Reply to one quest's info.
/// </summary>
public class QuestInfoCBData : CommonCBData
{
}
