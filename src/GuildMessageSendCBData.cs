/// <summary>
/// SendResCode reports the message send: 0 success, 1 invalid guild, 2 invalid data, 3 blocked.
/// </summary>
public class GuildMessageSendCBData : CommonCBData
{
    public const int SEND_SUCCESS = 0;
    public const int SEND_FAIL_INVALIDGUILD = 1;
    public const int SEND_FAIL_INVALIDDATA = 2;
    public const int SEND_FAIL_BLOCK = 3;

    public int SendResCode;
}
