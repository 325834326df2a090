/// <summary>
/// ResignResCode holds the resignation result: 0 success, 1 invalid data.
/// </summary>
public class GuildAuthorityResignCBData : CommonCBData
{
    public const int RESIGN_SUCCESS = 0;
    public const int RESIGN_FAIL_INVALIDDATA = 1;

    public int ResignResCode;
}
