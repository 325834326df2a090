/// <summary>
/// DeleteResCode reports the result: 0 is success, and 1 to 4 mean invalid, cooldown, authorization
/// or choice failures.
/// </summary>
public class GuildDiplomacyDeleteCBData : CommonCBData
{
    public const int DELETE_SUCCESS = 0;
    public const int DELETE_FAIL_INVALID = 1;
    public const int DELETE_FAIL_COOLDOWN = 2;
    public const int DELETE_FAIL_AUTHORIZED = 3;
    public const int DELETE_FAIL_CHOICE = 4;

    public int DeleteResCode;
}
