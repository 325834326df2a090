/// <summary>
/// ApproveResCode reports a join approval: 0 success, 1 invalid data, 2 member count, 3 invalid
/// guild, 99 abnormal.
/// </summary>
public class GuildJoinApproveCBData : CommonCBData
{
    public const int APPROVE_SUCCESS = 0;
    public const int APPROVE_FAIL_INVALIDDATA = 1;
    public const int APPROVE_FAIL_MEMBERCOUNT = 2;
    public const int APPROVE_FAIL_INVALIDGUILD = 3;
    public const int APPROVE_FAIL_ABNORMAL = 99;

    public int ApproveResCode;
}
