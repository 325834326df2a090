/// <summary>
/// InviteResCode reports an invitation: 0 is success, and 1 to 7 cover invalid user or guild,
/// ALREADYJOIN, ALREADYGUILD, ALREADYUSER and the two bankruptcy cases. 99 is INVITE_FAIL_INVALID.
/// </summary>
public class GuildInviteMemberCBData : CommonCBData
{
    public const int INVITE_SUCCESS = 0;
    public const int INVITE_FAIL_INVALIDUSER = 1;
    public const int INVITE_FAIL_INVALIDGUILD = 2;
    public const int INVITE_FAIL_ALREADYJOIN = 3;
    public const int INVITE_FAIL_ALREADYGUILD = 4;
    public const int INVITE_FAIL_ALREADYUSER = 5;
    public const int INVITE_FAIL_BANKRUPTCY = 6;
    public const int INVITE_FAIL_BANKRUPTCYUSER = 7;
    public const int INVITE_FAIL_INVALID = 99;

    public int InviteResCode;
}
