/// <summary>
/// Reply to saving a scene log. SceneLogResCode: 0 saved, 1 already saved, 2 not saved but move
/// on. HiredLogID names the hire record of a hero reward.
/// </summary>
public class VisualNovelSceneLogCBData : CommonCBData
{
    public int SceneLogResCode;
    public long HiredLogID;
}
