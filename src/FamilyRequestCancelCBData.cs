/// <summary>
/// CancelResCode holds the cancel result: 0 success, 1 no data.
/// </summary>
public class FamilyRequestCancelCBData : CommonCBData
{
    public const int CANCEL_SUCCESS = 0;
    public const int CANCEL_FAIL_NODATA = 1;

    public int CancelResCode;
}
