/// <summary>
/// ChooseResCode holds the result: 0 success, 1 invalid data, 2 authorization.
/// </summary>
public class GuildChooseAllianceCBData : CommonCBData
{
    public const int CHOOSE_SUCCESS = 0;
    public const int CHOOSE_FAIL_INVALIDDATA = 1;
    public const int CHHOSE_FAIL_AUTHORIZED = 2;

    public int ChooseResCode;
}
