/// <summary>
/// DeleteResCode reports the removal (0 success, 1 or 2 failure), and DeleteUserID carries a long
/// user ID.
/// </summary>
public class GuildDeleteBlockUserCBData : CommonCBData
{
    public const int BLOCK_DELETE_SUCCESS = 0;
    public const int BLOCK_DELETE_FAIL_INVALID = 1;
    public const int BLOCK_DELETE_FAIL_AUTH = 2;

    public int DeleteResCode;
    public long DeleteUserID;
}
