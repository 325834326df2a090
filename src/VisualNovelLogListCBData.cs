/// <summary>
/// Reply to a visual novel's log list. The log goes to DM.Inst.VNDataMgr before the callback.
/// </summary>
public class VisualNovelLogListCBData : CommonCBData
{
}
