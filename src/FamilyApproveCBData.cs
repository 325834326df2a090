/// <summary>
/// ApproveResCode holds the approval result: 0 success, 1 no data.
/// </summary>
public class FamilyApproveCBData : CommonCBData
{
    public const int APPROVE_SUCCESS = 0;
    public const int APPROVE_FAIL_NODATA = 1;

    public int ApproveResCode;
}
