/// <summary>
/// Reply to a symbol change in a story scene. ChangeResCode: 0 changed, 1 invalid input,
/// 2 invalid target.
/// </summary>
public class VNChangeUserSymbolCBData : CommonCBData
{
    public int ChangeResCode;
}
