/// <summary>
/// Carries paging data: CountPerPage per page and a long FamilyCount.
/// </summary>
public class FamilyListCBData : CommonCBData
{
    public int CountPerPage;
    public long FamilyCount;
}
