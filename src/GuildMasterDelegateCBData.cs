/// <summary>
/// DelegateResCode holds the result: 0 success, 1 invalid guild, 2 invalid data.
/// </summary>
public class GuildMasterDelegateCBData : CommonCBData
{
    public const int DELEGATE_SUCCESS = 0;
    public const int DELEGATE_FAIL_INVALIDGUILD = 1;
    public const int DELEGATE_FAIL_INVALIDDATA = 2;

    public int DelegateResCode;
}
