/// <summary>
/// ChangeResCode reports the description change (0 success, 1 or 2 failure), and Description
/// carries the text.
/// </summary>
public class GuildChangeDescCBData : CommonCBData
{
    public const int CHANGE_SUCCESS = 0;
    public const int CHANGE_FAIL_INVALIDGUILD = 1;
    public const int CHANGE_FAIL_INVALIDDATA = 2;

    public int ChangeResCode;
    public string Description;
}
