/// <summary>
/// DeleteResCode holds the deletion result: 0 success, 1 no data.
/// </summary>
public class FamilyDeleteCBData : CommonCBData
{
    public const int DELETE_SUCCESS = 0;
    public const int DELETE_FAIL_NODATA = 1;

    public int DeleteResCode;
}
