/// <summary>
/// QuestResCode (0 success, 1 invalid) comes with a GLEnum.GuildQuestProgressType value.
/// </summary>
public class GuildQuestProgressOrderCBData : CommonCBData
{
    public const int QUEST_ORDER_SUCCESS = 0;
    public const int QUEST_ORDER_FAIL_INVALID = 1;

    public int QuestResCode;

    public GLEnum.GuildQuestProgressType ProgressType;
}
