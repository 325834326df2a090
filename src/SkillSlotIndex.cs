/// <summary>
/// Hero skill slots. SNConst.GetSkillAttributeName counts the attribute slots from Attribute1.
/// </summary>
public enum SkillSlotIndex
{
    Attribute1,
}
