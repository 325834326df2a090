/// <summary>
/// Reply to the quest list. The list itself goes to DM.Inst.UserInfoData before the callback.
/// </summary>
public class QuestListCBData : CommonCBData
{
}
