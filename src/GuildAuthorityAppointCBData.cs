/// <summary>
/// AppointResCode holds the appointment result: 0 success, then invalid data (1), invalid guild (2)
/// or invalid member (3).
/// </summary>
public class GuildAuthorityAppointCBData : CommonCBData
{
    public const int APPOINT_SUCCESS = 0;
    public const int APPOINT_FAIL_INVALIDDATA = 1;
    public const int APPOINT_FAIL_INVALIDGUILD = 2;
    public const int APPOINT_FAIL_INVALIDMEMBER = 3;

    public int AppointResCode;
}
