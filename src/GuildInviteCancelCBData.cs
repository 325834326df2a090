/// <summary>
/// CancelResCode holds the result: 0 is CANCEL_SUCCESS, and 1 and 2 use INVITE_FAIL names.
/// </summary>
public class GuildInviteCancelCBData : CommonCBData
{
    public const int CANCEL_SUCCESS = 0;
    public const int INVITE_FAIL_INVALIDGUILD = 1;
    public const int INVITE_FAIL_INVALID = 2;

    public int CancelResCode;
}
