/// <summary>
/// RefuseResCode holds the refusal result: 0 success, 1 invite failure.
/// </summary>
public class GuildInviteRefuseCBData : CommonCBData
{
    public const int REFUSE_SUCCESS = 0;
    public const int REFUSE_FAIL_INVITE = 1;

    public int RefuseResCode;
}
