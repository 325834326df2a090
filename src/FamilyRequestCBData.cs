/// <summary>
/// RequestResCode holds the request result: 0 is success, and 1 to 5 are failures, including
/// REQ_FAIL_MAX, REQ_FAIL_ALREADY_REQ and REQ_FAIL_ME.
/// </summary>
public class FamilyRequestCBData : CommonCBData
{
    public const int REQ_SUCCESS = 0;
    public const int REQ_FAIL_UNKNOW = 1;
    public const int REQ_FAIL_MAX = 2;
    public const int REQ_FAIL_ALREADY = 3;
    public const int REQ_FAIL_ALREADY_REQ = 4;
    public const int REQ_FAIL_ME = 5;

    public int RequestResCode;
}
