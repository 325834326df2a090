/// <summary>
/// ResetResCode reports the quest reset: 0 is success, and 1 to 4 cover no guild,
/// RESET_FAIL_LACK_DIAMOND, authorization and RESET_FAIL_NEWQUEST.
/// </summary>
public class GuildQuestResetCBData : CommonCBData
{
    public const int RESET_SUCCESS = 0;
    public const int RESET_FAIL_NOGUILD = 1;
    public const int RESET_FAIL_LACK_DIAMOND = 2;
    public const int RESET_FAIL_AUTH = 3;
    public const int RESET_FAIL_NEWQUEST = 4;

    public int ResetResCode;
}
