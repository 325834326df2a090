/// <summary>
/// Carries CountPerPage and a long FamilyRequestCount for paged request lists.
/// </summary>
public class FamilyMgrReqListCBData : CommonCBData
{
    public int CountPerPage;
    public long FamilyRequestCount;
}
