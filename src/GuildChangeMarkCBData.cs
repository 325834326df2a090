/// <summary>
/// ChangeResCode reports the mark change: 0 success, 1 invalid guild, 2 CHANGE_FAIL_UNABLEMARK, 3
/// CHANGE_FAIL_GUILDDIA. GuildDiaCount accompanies it.
/// </summary>
public class GuildChangeMarkCBData : CommonCBData
{

    public const int CHANGE_SUCCESS = 0;
    public const int CHANGE_FAIL_INVALIDGUILD = 1;
    public const int CHANGE_FAIL_UNABLEMARK = 2;
    public const int CHANGE_FAIL_GUILDDIA = 3;

    public int ChangeResCode;
    public int GuildDiaCount;
}
