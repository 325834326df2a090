/// <summary>
/// ApproveResCode reports the invite approval: 0 success, 1 to 4 for invalid user, member over,
/// already requested or already in a guild, and 99 invalid.
/// </summary>
public class GuildInviteApproveCBData : CommonCBData
{
    public const int APPROVE_SUCCESS = 0;
    public const int APPROVE_FAIL_INVALIDUSER = 1;
    public const int APPROVE_FAIL_MEMBEROVER = 2;
    public const int APPROVE_FAIL_ALREADYREQGUILD = 3;
    public const int APPROVE_FAIL_ALREADYGUILD = 4;
    public const int APPROVE_FAIL_INVALID = 99;

    public int ApproveResCode;
}
