/// <summary>
/// CancelResCode holds the cancel result: 0 success, 1 invalid data.
/// </summary>
public class GuildCancelJoinCBData : CommonCBData
{
    public const int CANCEL_SUCCESS = 0;
    public const int CANCEL_FAIL_INVALIDDATA = 1;

    public int CancelResCode;
}
