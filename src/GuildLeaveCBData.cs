/// <summary>
/// LeaveResCode holds the leave result: 0 success, 1 invalid data.
/// </summary>
public class GuildLeaveCBData : CommonCBData
{
    public const int LEAVE_SUCCESS = 0;
    public const int LEAVE_FAIL_INVALIDDATA = 1;

    public int LeaveResCode;
}
