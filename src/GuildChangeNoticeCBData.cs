/// <summary>
/// ChangeResCode reports the notice change: 0 success, 1 or 2 failure.
/// </summary>
public class GuildChangeNoticeCBData : CommonCBData
{
    public const int CHANGE_SUCCESS = 0;
    public const int CHANGE_FAIL_INVALIDGUILD = 1;
    public const int CHANGE_FAIL_INVALIDDATA = 2;

    public int ChangeResCode;
}
