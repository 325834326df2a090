/// <summary>
/// Like FamilyListCBData, it carries CountPerPage and a long FamilyCount.
/// </summary>
public class FamilyMgrListCBData : CommonCBData
{
    public int CountPerPage;
    public long FamilyCount;
}
