/// <summary>
/// DismissResCode holds the result: 0 success, 1 invalid guild, 2 invalid member.
/// </summary>
public class GuildAuthorityDismissCBData : CommonCBData
{
    public const int DISMISS_SUCCESS = 0;
    public const int DISMISS_FAIL_INVALIDGUILD = 1;
    public const int DISMISS_FAIL_INVALIDMEMBER = 2;

    public int DismissResCode;
}
