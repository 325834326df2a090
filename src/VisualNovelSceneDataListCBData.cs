/// <summary>
/// Reply to a visual novel's scene data. The scenes go to the current VisualNovelData before the
/// callback.
/// </summary>
public class VisualNovelSceneDataListCBData : CommonCBData
{
}
