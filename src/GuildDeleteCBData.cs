/// <summary>
/// DeleteResCode holds the result: 0 success, 1 invalid guild, 2 member.
/// </summary>
public class GuildDeleteCBData : CommonCBData
{
    public const int DELETE_SUCCESS = 0;
    public const int DELETE_FAIL_INVALIDGUILD = 1;
    public const int DELETE_FAIL_MEMBER = 2;

    public int DeleteResCode;
}
