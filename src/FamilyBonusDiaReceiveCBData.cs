/// <summary>
/// ReceiveResCode gives the outcome (0 success, 1 no data), and BonusDiaCount carries a count.
/// </summary>
public class FamilyBonusDiaReceiveCBData : CommonCBData
{
    public const int RECEIVE_SUCCESS = 0;
    public const int RECEIVE_FAIL_NODATA = 1;

    public int ReceiveResCode;
    public int BonusDiaCount;
}
