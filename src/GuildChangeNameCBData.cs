/// <summary>
/// ChangeResCode reports the name change: 0 is success, and 1 to 4 are invalid guild, invalid data,
/// CHANGE_FAIL_ALREADYGUILD and CHANGE_FAIL_GUILDDIA. GuildDiaCount accompanies it.
/// </summary>
public class GuildChangeNameCBData : CommonCBData
{
    public const int CHANGE_SUCCESS = 0;
    public const int CHANGE_FAIL_INVALIDGUILD = 1;
    public const int CHANGE_FAIL_INVALIDDATA = 2;
    public const int CHANGE_FAIL_ALREADYGUILD = 3;
    public const int CHANGE_FAIL_GUILDDIA = 4;

    public int ChangeResCode;
    public int GuildDiaCount;
}
