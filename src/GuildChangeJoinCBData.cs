/// <summary>
/// ChangeResCode holds the result: 0 success, 1 invalid guild.
/// </summary>
public class GuildChangeJoinCBData : CommonCBData
{
    public const int CHANGE_SUCCESS = 0;
    public const int CHANGE_FAIL_INVALIDGUILD = 1;

    public int ChangeResCode;
}
