/// <summary>
/// RefuseResCode holds the result: 0 success, 1 invalid data, 2 invalid guild.
/// </summary>
public class GuildJoinRefuseCBData : CommonCBData
{
    public const int REFUSE_SUCCESS = 0;
    public const int REFUSE_FAIL_INVALIDDATA = 1;
    public const int REFUSE_FAIL_INVALIDGUILD = 2;

    public int RefuseResCode;
}
