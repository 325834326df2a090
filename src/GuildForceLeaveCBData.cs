/// <summary>
/// ForceResCode holds the result: 0 success, 1 invalid data, 2 invalid guild.
/// </summary>
public class GuildForceLeaveCBData : CommonCBData
{
    public const int FORCE_SUCCESS = 0;
    public const int FORCE_FAIL_INVALIDDATA = 1;
    public const int FORCE_FAIL_INVALIDGUILD = 2;

    public int ForceResCode;
}
