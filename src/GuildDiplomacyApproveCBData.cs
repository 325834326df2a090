/// <summary>
/// ApproveResCode reports the outcome (0 success, 1 or 2 failure), and ApproveFlag carries a
/// boolean alongside.
/// </summary>
public class GuildDiplomacyApproveCBData : CommonCBData
{
    public const int APPROVE_SUCCESS = 0;
    public const int APPROVE_FAIL_INVALID = 1;
    public const int APPROVE_FAIL_AUTHORIZED = 2;

    public int ApproveResCode;
    public bool ApproveFlag;
}
