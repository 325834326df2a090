/// <summary>
/// ReceiveResCode reports the tax receipt (0 success, 1 or 2 failure), and TaxGoldCount carries a
/// long amount.
/// </summary>
public class GuildReceiveTradeTaxCBData : CommonCBData
{
    public const int RECV_SUCCESS = 0;
    public const int RECV_FAIL_AUTHORIZED = 1;
    public const int RECV_FAIL_INVALIDDATA = 2;

    public int ReceiveResCode;
    public long TaxGoldCount;
}
