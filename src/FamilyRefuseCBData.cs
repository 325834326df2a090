/// <summary>
/// RefuseResCode holds the refusal result: 0 success, 1 no data.
/// </summary>
public class FamilyRefuseCBData : CommonCBData
{
    public const int REFUSE_SUCCESS = 0;
    public const int REFUSE_FAIL_NODATA = 1;

    public int RefuseResCode;
}
