/// <summary>
/// Adds no members; it holds only what CommonCBData provides.
/// </summary>
public class GuildQuestListCBData : CommonCBData
{
}
