/// <summary>
/// SendResCode reports the send: 0 success, 1 invalid family, 2 invalid data.
/// </summary>
public class FamilyMessageSendCBData : CommonCBData
{
    public const int SEND_SUCCESS = 0;
    public const int SEND_FAIL_INVALIDFAMILY = 1;
    public const int SEND_FAIL_INVALIDDATA = 2;

    public int SendResCode;
}
