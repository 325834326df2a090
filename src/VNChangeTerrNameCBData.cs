/// <summary>
/// Reply to a territory name change in a story scene. ChangeResCode: 0 changed, 1 invalid input,
/// 2 invalid target.
/// </summary>
public class VNChangeTerrNameCBData : CommonCBData
{
    public int ChangeResCode;
}
