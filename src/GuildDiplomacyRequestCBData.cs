/// <summary>
/// RequestResCode reports a diplomacy request: 0 is success, and 1 to 9 name failures. Among them
/// are invalid guild, cooldown, authorization, REQUEST_FAIL_ALREADY, REQUEST_FAIL_DONE, the two
/// slave cases and bankruptcy of either guild.
/// </summary>
public class GuildDiplomacyRequestCBData : CommonCBData
{
    public const int REQUEST_SUCCESS = 0;
    public const int REQUEST_FAIL_INVALIDGUILD = 1;
    public const int REQUEST_FAIL_COOLDOWN = 2;
    public const int REQUEST_FAIL_AUTHORIZED = 3;
    public const int REQUEST_FAIL_ALREADY = 4;
    public const int REQUEST_FAIL_DONE = 5;
    public const int REQUEST_FAIL_OTHER_SLAVE = 6;
    public const int REQUEST_FAIL_SLAVE = 7;
    public const int REQUEST_FAIL_BANKRUPTCY = 8;
    public const int REQUEST_FAIL_MYGUILDBANKRUPTCY = 9;

    public int RequestResCode;
}
