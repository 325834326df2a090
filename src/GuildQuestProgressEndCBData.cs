/// <summary>
/// QuestResCode reports ending a quest (0 success, 1 to 3 failures), and HiredLogID carries a long
/// identifier.
/// </summary>
public class GuildQuestProgressEndCBData : CommonCBData
{
    public const int QUEST_END_SUCCESS = 0;
    public const int QUEST_END_FAIL_INVALID = 1;
    public const int QUEST_END_FAIL_NOGUILD = 2;
    public const int QUEST_END_FAIL_AUTH = 3;

    public int QuestResCode;
    public long HiredLogID;
}
