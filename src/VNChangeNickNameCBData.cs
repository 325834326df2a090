/// <summary>
/// Reply to a nickname change in a story scene. ChangeResCode: 0 changed, 1 nickname taken,
/// 2 invalid input, 3 invalid target.
/// </summary>
public class VNChangeNickNameCBData : CommonCBData
{
    public int ChangeResCode;
}
