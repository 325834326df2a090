/// <summary>
/// JoinResCode reports a join request: 0 is success, and 1 to 8 are failures. These include
/// JOIN_FAIL_NOTEXIST, member count, an existing request or membership, JOIN_FAIL_NOJOIN,
/// JOIN_FAIL_INVITE and bankruptcy of guild or user. 99 is abnormal.
/// </summary>
public class GuildRequestJoinCBData : CommonCBData
{
    public const int JOIN_SUCCESS = 0;
    public const int JOIN_FAIL_NOTEXIST = 1;
    public const int JOIN_FAIL_MEMBERCOUNT = 2;
    public const int JOIN_FAIL_ALREADYREQUESTED = 3;
    public const int JOIN_FAIL_ALREADYJOINED = 4;
    public const int JOIN_FAIL_NOJOIN = 5;
    public const int JOIN_FAIL_INVITE = 6;
    public const int JOIN_FAIL_BANKRUPTCYGUILD = 7;
    public const int JOIN_FAIL_BANKRUPTCYUSER = 8;
    public const int JOIN_FAIL_ABNORMAL = 99;

    public int JoinResCode;
}
