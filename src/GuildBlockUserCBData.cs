/// <summary>
/// BlockResCode gives the block outcome: 0 on success, 1 to 6 for named failures and 99 for
/// BLOCK_FAIL_ABNORMAL. BlockNickName carries a nickname string alongside it.
/// </summary>
public class GuildBlockUserCBData : CommonCBData
{
    public const int BLOCK_SUCCESS = 0;
    public const int BLOCK_FAIL_INVALIDUSER = 1;
    public const int BLOCK_FAIL_AUTH = 2;
    public const int BLOCK_FAIL_LIMIT = 3;
    public const int BLOCK_FAIL_MEMBER = 4;
    public const int BLOCK_FAIL_ALREADY = 5;
    public const int BLOCK_FAIL_LACKDIA = 6;
    public const int BLOCK_FAIL_ABNORMAL = 99;

    public int BlockResCode;
    public string BlockNickName;
}
