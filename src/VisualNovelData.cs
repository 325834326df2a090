/*
 * Holds visual-novel story data built either from code data or from LocalDataManager tables,
 * together with the manager that indexes it. VisualNovelDataMgr keeps dictionaries keyed by ID for
 * categories, stories, characters, NPCs, map colour types and the current story's scene logs. Each
 * Add method keeps the first entry for a key, and each ID lookup returns null with a debug warning
 * on a miss. A VisualNovelData owns its scenes, walks them with GetNextEventScene while carrying
 * the last background sound forward, and lists the sounds they use. The manager also tracks the
 * current story, a replay queue stepped by index, and a category-bit index; CreatCategoryVNNoData
 * rebuilds that index from each story's Category, and the replay lists built from it are grouped
 * into VisualNovelReplayData sorted by order.
 */
using static JStruct;
using System;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// ビジュアルノベルカテゴリデータ用クラス
/// </summary>
[Serializable]
public class VisualNovelCategoryData
{
    /// <summary>カテゴリID</summary>
    public int m_CategoryID;

    /// <summary>カテゴリタイトル文言ID</summary>
    public long m_CategoryTitleFmID;

    /// <summary>サブタイトル文言ID</summary>
    public long m_SubTitleFmID;

    /// <summary>説明文言ID</summary>
    public long m_DescriptionFmID;

    /// <summary>プロフィールスプライト名</summary>
    public string m_ProfileSpriteName;

    /// <summary>メインクエストフラグ</summary>
    public bool m_MainQuestFlag;

    /// <summary>ミッションＩＤ</summary>
    public int m_MissionID;

    /// <summary>
    /// カテゴリデータ作成
    /// </summary>
    /// <param name="category">カテゴリデータ</param>
    public VisualNovelCategoryData(VisualNovelCodeData.Category category)
    {
        // Copies the code-data category field by field. MainQuestFlag is an integer in the source
        // and becomes true only when it is above zero, so 0 or a negative value gives false while
        // 1 or 2 give true.
        m_CategoryID = category.CategoryID;
        m_CategoryTitleFmID = category.CategoryTitleFmID;
        m_SubTitleFmID = category.SubTitleFmID;
        m_DescriptionFmID = category.DescriptionFmID;
        m_ProfileSpriteName = category.ProfileSpriteName;
        m_MainQuestFlag = (category.MainQuestFlag > 0);
        m_MissionID = category.MissionID;
    }

    /// <summary>
    /// Same mapping as the code-data constructor, but from a LocalDataManager category row, so both
    /// sources yield equal objects; when a field is added, both constructors must set it.
    /// </summary>
    public VisualNovelCategoryData(LocalDataManager.CT_VisualNovel_Category.Data category)
    {
        m_CategoryID = category.CategoryID;
        m_CategoryTitleFmID = category.CategoryTitleFmID;
        m_SubTitleFmID = category.SubTitleFmID;
        m_DescriptionFmID = category.DescriptionFmID;
        m_ProfileSpriteName = category.ProfileSpriteName;
        m_MainQuestFlag = (category.MainQuestFlag > 0);
        m_MissionID = category.MissionID;
    }

    /// <summary>カテゴリＩＤ</summary>
    public int CategoryID
    {
        get { return m_CategoryID; }
    }

    /// <summary>カテゴリタイトル文言ＩＤ</summary>
    public long CategoryTitleFmID
    {
        get { return m_CategoryTitleFmID; }
    }

    /// <summary>カテゴリタイトル</summary>
    public string CategoryTitle
    {
        // Resolves the text through the format-code lookup on every read instead of storing it, so
        // the result follows whatever strings LocalStringMgr holds at that moment.
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_CategoryTitleFmID); }
    }

    /// <summary>サブタイトル文言ＩＤ</summary>
    public long SubTitleFmID
    {
        get { return m_SubTitleFmID; }
    }

    /// <summary>サブタイトル</summary>
    public string SubTitle
    {
        // Looked up on each read, like CategoryTitle.
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_SubTitleFmID); }
    }

    /// <summary>説明文言ＩＤ</summary>
    public long DescriptionFmID
    {
        get { return m_DescriptionFmID; }
    }

    /// <summary>説明</summary>
    public string Description
    {
        // Looked up on each read from the description format ID.
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_DescriptionFmID); }
    }

    /// <summary>プロフィールスプライト名</summary>
    public string ProfileSpriteName
    {
        get { return m_ProfileSpriteName; }
    }

    /// <summary>メインクエストフラグ</summary>
    public bool MainQuestFlag
    {
        get { return m_MainQuestFlag; }
    }

    /// <summary>ミッションＩＤ</summary>
    public int MissionID
    {
        get { return m_MissionID; }
    }
}

/// <summary>
/// ビジュアルノベルデータ用クラス
/// </summary>
public class VisualNovelData : IEqualityComparer<VisualNovelData>
{
    /// <summary>ビジュアルノベルＩＤ</summary>
    private int m_ID;

    /// <summary>開始シーンＩＤ</summary>
    private int m_StartSceneID;

    /// <summary>説明文言ＩＤ</summary>
    private long m_DescriptionFmID;

    /// <summary>カテゴリ</summary>
    private int m_Category;

    /// <summary>並び順</summary>
    private int m_Order;

    /// <summary>シーンデータ辞書</summary>
    private Dictionary<int, VNSceneData> m_SceneDataDict;

    /// <summary>次のシーン用背景音ID</summary>
    private string m_NextEventSceneBGSound;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public VisualNovelData() { }

    /// <summary>
    /// Builds a story from code data. The scene dictionary starts empty and is filled later by
    /// ExtractVNSceneData or AddSceneData; the parameterless constructor creates neither the
    /// dictionary nor the carried sound.
    /// </summary>
    public VisualNovelData(VisualNovelCodeData.VisualNovelData visualNovelData)
    {
        m_SceneDataDict = new Dictionary<int, VNSceneData>();
        // GetNextEventScene carries this value from scene to scene, so each new story object
        // starts with no inherited background sound.
        m_NextEventSceneBGSound = string.Empty;
        m_ID = visualNovelData.VisualNovelID;
        m_StartSceneID = visualNovelData.StartSceneID;
        m_DescriptionFmID = visualNovelData.DescriptionFmID;
        m_Category = visualNovelData.Category;
        m_Order = visualNovelData.Order;
    }

    /// <summary>
    /// Same as the code-data constructor, but reads a LocalDataManager basic row.
    /// </summary>
    public VisualNovelData(LocalDataManager.CT_VisualNovel_Basic.Data visualNovelData)
    {
        m_SceneDataDict = new Dictionary<int, VNSceneData>();
        m_NextEventSceneBGSound = string.Empty;
        m_ID = visualNovelData.VisualNovelID;
        m_StartSceneID = visualNovelData.StartSceneID;
        m_DescriptionFmID = visualNovelData.DescriptionFmID;
        m_Category = visualNovelData.Category;
        m_Order = visualNovelData.Order;
    }

    /// <summary>ビジュアルノベルＩＤ</summary>
    public int ID
    {
        get { return m_ID; }
    }

    /// <summary>開始シーンＩＤ</summary>
    public int StartSceneID
    {
        get { return m_StartSceneID; }
    }

    /// <summary>説明文言ＩＤ</summary>
    public long DescriptionFmID
    {
        get { return m_DescriptionFmID; }
    }

    /// <summary>説明文</summary>
    public string Description
    {
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_DescriptionFmID); }
    }

    /// <summary>カテゴリ</summary>
    public int Category
    {
        get { return m_Category; }
    }

    /// <summary>並び順</summary>
    public int Order
    {
        get { return m_Order; }
    }

    /// <summary>シーンデータ存在フラグ</summary>
    public bool IsExistSceneData
    {
        // True once at least one scene has been added; it says nothing about whether the start
        // scene itself is present.
        get { return m_SceneDataDict.Count > 0; }
    }

    /// <summary>開始シーンデータ</summary>
    public VNSceneData StartSceneData
    {
        // Goes through GetSceneData, so a start scene that was never loaded yields null and logs a
        // warning.
        get { return GetSceneData(StartSceneID); }
    }

    /// <summary>
    /// ビジュアルノベルシーンデータ抽出
    /// </summary>
    /// <param name="dataDict">シーンデータ辞書</param>
    public void ExtractVNSceneData(Dictionary<string, object> dataDict)
    {
        List<object> dataList = JsonUtil.GetListValue(dataDict, "SceneDataList");
        // The foreach casts each element of the SceneDataList value to a string-keyed dictionary,
        // and an element of any other type throws InvalidCastException. A scene whose ID repeats
        // is dropped by AddSceneData, which keeps the first.
        foreach(Dictionary<string, object> sceneDict in dataList)
        {
            AddSceneData(new VNSceneData(sceneDict));
        }
    }

    /// <summary>
    /// Loads scenes from a LocalDataManager scene record instead of parsed JSON. Each log entry
    /// becomes one VNSceneData and goes through AddSceneData, so a repeated ID keeps the first
    /// scene.
    /// </summary>
    public void ExtractVNSceneData(LocalDataManager.VisualNovelSceneData data)
    {
        List<LocalDataManager.VisualNovelSceneData.LogData> dataList = data.SceneDataList;
        foreach (LocalDataManager.VisualNovelSceneData.LogData td in dataList)
        {
            AddSceneData(new VNSceneData(td));
        }
    }

    /// <summary>
    /// シーンデータ追加
    /// </summary>
    /// <param name="data">シーンデータ</param>
    public void AddSceneData(VNSceneData data)
    {
        // The first scene for an ID wins: a later scene with the same ID only logs a warning, so
        // loading again into the same object does not replace scenes.
        if (m_SceneDataDict.ContainsKey(data.ID))
        {
            GL.Inst.DebugLogWarning("VisualNovelData::AddSceneData(" + data.ID + ") key has already existed!");
            return;
        }
        m_SceneDataDict.Add(data.ID, data);
    }

    /// <summary>
    /// シーンデータ取得
    /// </summary>
    /// <param name="id">シーンＩＤ</param>
    /// <returns>シーンデータ</returns>
    public VNSceneData GetSceneData(int id)
    {
        VNSceneData data = null;
        // On a miss TryGetValue leaves data null, so callers get null plus a debug warning instead
        // of an exception.
        if (!m_SceneDataDict.TryGetValue(id, out data))
        {
            GL.Inst.DebugLogWarning("VisualNovelData::GetSceneData(" + id + "): key has not found!");
        }
        return data;
    }

    /// <summary>
    /// 音リストの取得
    /// </summary>
    /// <returns>音リスト</returns>
    public List<string> GetSoundList()
    {
        // Collects every distinct, non-empty sound name the scenes use: each scene's BGSound, then
        // the Sound of each of its effects, in the order first met while enumerating the scene
        // dictionary. Contains keeps duplicates out; for example, scenes with BGSound a, a and b
        // plus an effect sound b give [a, b].
        List<string> result = new List<string>();
        foreach (VNSceneData sceneData in m_SceneDataDict.Values)
        {
            if (!string.IsNullOrEmpty(sceneData.BGSound) && !result.Contains(sceneData.BGSound))
            {
                result.Add(sceneData.BGSound);
            }
            foreach (VNSceneEffectData effectData in sceneData.GetEffectDataList())
            {
                if (!string.IsNullOrEmpty(effectData.Sound) && !result.Contains(effectData.Sound))
                {
                    result.Add(effectData.Sound);
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Walks forward from the given scene through MoveNext scenes with at most one branch until it
    /// reaches a scene with a choice or a non-MoveNext mode, and returns that scene. Returns null if
    /// given null or if a linked scene ID is not found.
    /// </summary>
    public VNSceneData GetNextEventScene(VNSceneData currSceneData)
    {
        if(currSceneData == null)
        {
            // Null input ends the walk. This is also how a missing linked scene, returned as null
            // by GetSceneData, stops the recursion.
            return null;
        }

        // 背景音が無ければ、次のシーンの背景音を使用
        if (string.IsNullOrEmpty(currSceneData.BGSound))
        {
            // A scene without its own background sound is given the last non-empty sound this
            // object has seen, and the scene object itself is changed. Example: A has sound X and
            // links to B, which has none; walking A then B sets B.BGSound to X. The carried value
            // persists across calls on the same VisualNovelData.
            currSceneData.BGSound = m_NextEventSceneBGSound;
        }
        else
        {
            // A scene with its own sound replaces the carried value, so later silent scenes
            // inherit this one.
            m_NextEventSceneBGSound = currSceneData.BGSound;
        }

        // シーンを探す
        if (currSceneData.SceneMode == GLEnum.VNSceneMode.MoveNext)
        {
            // 分岐の確認
            if (currSceneData.BranchCount > 1)
            {
                // More than one branch means a choice, so the walk stops here and returns this
                // scene. With one branch or fewer, the walk follows the first branch's NextSceneID
                // recursively, making one call per skipped scene.
                return currSceneData;
            }
            else
            {
                // 次のイベントシーンへ
                return GetNextEventScene(GetSceneData(currSceneData.GetFirstBranchData().NextSceneID));
            }
        }
        // Any mode other than MoveNext ends the walk at this scene.
        return currSceneData;
    }

    /// <summary>
    /// ハッシュコード取得
    /// </summary>
    /// <param name="co">判定対象</param>
    /// <returns>ハッシュコード</returns>
    public int GetHashCode(VisualNovelData co)
    {
        // A null argument hashes to 0; otherwise the hash is that of the story ID, which matches
        // Equals, since Equals compares only m_ID. Neither method reads the instance's own fields,
        // so any instance can serve as the comparer, for example for a HashSet or Distinct over
        // stories.
        if (co == null) { return 0; }
        return co.m_ID.GetHashCode();
    }

    /// <summary>
    /// 等価性確認
    /// </summary>
    /// <param name="x1">判定対象１</param>
    /// <param name="x2">判定対象２</param>
    /// <returns>等価フラグ</returns>
    public bool Equals(VisualNovelData x1, VisualNovelData x2)
    {
        // The same reference, including both null, is equal, and exactly one null is unequal.
        // Otherwise two objects with the same ID are equal even when their scenes differ.
        if (object.ReferenceEquals(x1, x2)) { return true; }
        if (object.ReferenceEquals(x1, null) || object.ReferenceEquals(x2, null)) { return false; }
        return x1.m_ID == x2.m_ID;
    }
}

/// <summary>
/// ビジュアルノベルデータ管理用クラス
/// </summary>
public class VisualNovelDataMgr
{
    /// <summary>ビジュアルノベルカテゴリデータ辞書</summary>
    private Dictionary<int, VisualNovelCategoryData> m_VNCategoryDataDict;

    /// <summary>ビジュアルノベルデータ辞書</summary>
    private Dictionary<int, VisualNovelData> m_VNDataDict;

    /// <summary>ビジュアルノベルキャラクタデータ辞書</summary>
    private Dictionary<int, VisualNovelCharData> m_VNCharDataDict;

    /// <summary>ビジュアルノベルＮＰＣデータ辞書</summary>
    private Dictionary<int, VisualNovelNPCData> m_VNNPCDataDict;

    /// <summary>マップ効果タイプ辞書</summary>
    private Dictionary<int, string> m_VNMapTypeDict;

    /// <summary>現在のビジュアルノベルのログデータ</summary>
    private Dictionary<int, VisualNovelLogData> m_CurrVNLogDataDict;

    /// <summary>カテゴリ設定データ</summary>
    private Dictionary<int, List<int>> m_CategoryVNNoDataDict;

    /// <summary>現在のビジュアルノベルＩＤ</summary>
    private int m_CurrVisualNovelID;

    /// <summary>ユーザークエストデータ</summary>
    private UserQuestData m_CurrUserQuestData;

    /// <summary>次のシーン種類</summary>
    private GLEnum.SceneType m_NextSceneType;

    /// <summary>リプレイのクエストＩＤリスト</summary>
    private int[] m_ReplayVNIDList = null;

    /// <summary>リプレイのクエストのインデックス</summary>
    private int m_ReplayQuestDataNo = 0;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public VisualNovelDataMgr()
    {
        // All lookup dictionaries start empty. The replay queue starts unset with index 0, so
        // IsNextReplayQuest returns false until SetReplayVisualNovel runs.
        m_VNCategoryDataDict = new Dictionary<int, VisualNovelCategoryData>();
        m_VNDataDict = new Dictionary<int, VisualNovelData>();
        m_VNCharDataDict = new Dictionary<int, VisualNovelCharData>();
        m_VNNPCDataDict = new Dictionary<int, VisualNovelNPCData>();
        m_VNMapTypeDict = new Dictionary<int, string>();
        m_CurrVNLogDataDict = new Dictionary<int, VisualNovelLogData>();
        m_CategoryVNNoDataDict = new Dictionary<int, List<int>>();
        
        m_ReplayVNIDList = null;
        m_ReplayQuestDataNo = 0;
    }

    /// <summary>現在のビジュアルノベルＩＤ</summary>
    public int CurrVisualNovelID { get { return m_CurrVisualNovelID; } }

    /// <summary>現在のビジュアルノベルデータ</summary>
    public VisualNovelData CurrVisualNovelData { get { return GetVisualNovelData(m_CurrVisualNovelID); } }

    /// <summary>ユーザークエストデータ</summary>
    public UserQuestData CurrUserQuestData { get { return m_CurrUserQuestData; } }

    /// <summary>次のシーン種類</summary>
    public GLEnum.SceneType NextSceneType { get { return m_NextSceneType; } }

    /// <summary>
    /// クリア
    /// </summary>
    public void Clear()
    {
        // Empties the loaded data and the current log. It leaves m_CategoryVNNoDataDict, the
        // current story ID, the quest data, the next scene type and the replay queue as they were,
        // so CreatCategoryVNNoData must run again after reloading for the category index to match.
        m_VNCategoryDataDict.Clear();
        m_VNDataDict.Clear();
        m_VNCharDataDict.Clear();
        m_VNNPCDataDict.Clear();
        m_VNMapTypeDict.Clear();
        m_CurrVNLogDataDict.Clear();
    }

    /// <summary>
    /// 現在のビジュアルノベルのＩＤ設定
    /// </summary>
    public void SetCurrVisualNovel(int visualNoveID, UserQuestData questData, GLEnum.SceneType nextSceneType)
    {
        // Starts a non-replay story. It does not touch the replay queue; ClearReplayData is the
        // call that empties it.
        m_CurrVisualNovelID = visualNoveID;
        m_CurrUserQuestData = questData;
        m_NextSceneType = nextSceneType;
    }

    /// <summary>
    /// リプレイのビジュアルノベルのＩＤ削除
    /// </summary>
    public void ClearReplayData()
    {
        // After this IsNextReplayQuest returns false. The current story ID stays as it was.
        m_ReplayVNIDList = null;
        m_ReplayQuestDataNo = 0;
    }

    /// <summary>
    /// リプレイのビジュアルノベルのＩＤ設定
    /// </summary>
    public void SetReplayVisualNovel(int visualNoveID, List<int> visualNovelIDList, GLEnum.SceneType nextSceneType)
    {
        // Copies the list into an array, so later changes to the caller's list do not affect the
        // queue, then finds the position of the chosen story. Example: list [10, 20, 30] with ID
        // 20 sets the index to 1. If the ID is absent, the index keeps its earlier value, which is
        // 0 after construction or ClearReplayData. m_CurrUserQuestData is not changed here.
        m_ReplayVNIDList = visualNovelIDList.ToArray();

        for (int index = 0; index < m_ReplayVNIDList.Length; index++)
        {
            if (visualNovelIDList[index] == visualNoveID) 
            {
                m_ReplayQuestDataNo = index;
                break;
            }
        }

        m_CurrVisualNovelID = visualNoveID;
        m_NextSceneType = nextSceneType;
    }

    /// <summary>
    /// 次のビジュアルノベルがあるか
    /// </summary>
    public bool IsNextReplayQuest()
    {
        if (m_ReplayVNIDList == null)
        {
            return false;
        }

        // True while an entry exists after the current index. With [10, 20, 30], index 1 gives 3 >
        // 2, which is true, and index 2 gives 3 > 3, which is false.
        return m_ReplayVNIDList.Length > m_ReplayQuestDataNo + 1;
    }

    /// <summary>
    /// 次のリプレイビジュアルノベルのＩＤ取得
    /// </summary>
    /// <returns>ビジュアルノベルＩＤ</returns>
    public int GetNextReplayQuest()
    {
        // Reads the next ID without moving and needs a queue set by SetReplayVisualNovel. With
        // [10, 20, 30] at index 1 it returns 30; at the last entry it returns 0.
        if (m_ReplayVNIDList.Length > m_ReplayQuestDataNo + 1)
        {
            return m_ReplayVNIDList[m_ReplayQuestDataNo + 1];
        }

        return 0;
    }

    /// <summary>
    /// 次のリプレイビジュアルノベルのＩＤ設定
    /// </summary>
    public void SetNextReplayQuest()
    {
        if (m_ReplayVNIDList.Length > m_ReplayQuestDataNo + 1)
        {
            // The pre-increment advances the index first, then makes that entry current; at the
            // last entry nothing changes. Example: index 1 becomes 2 and the current ID becomes
            // 30. The queue must already be set.
            m_CurrVisualNovelID = m_ReplayVNIDList[++m_ReplayQuestDataNo];
        }
    }

    // ※ カテゴリのほうはフラグとかの関係上、16以上(2^16)). が入らいよーにしてね ※
    /// <summary>
    /// カテゴリビジュアルノベルデータ追加
    /// </summary>
    /// <param name="data">カテゴリデータ</param>
    public void AddCategoryData(VisualNovelCategoryData data)
    {
        if (m_VNCategoryDataDict.ContainsKey(data.CategoryID))
        {
            // Later duplicates of a category ID only log this warning; the first registered object
            // stays.
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::AddCategoryData(" + data.CategoryID + ") key has already existed!");
            return;
        }
        m_VNCategoryDataDict.Add(data.CategoryID, data);
    }

    /// <summary>
    /// カテゴリビジュアルノベルデータ取得
    /// </summary>
    /// <param name="id">カテゴリＩＤ</param>
    /// <returns>カテゴリデータ</returns>
    public VisualNovelCategoryData GetCategoryData(int id)
    {
        VisualNovelCategoryData data = null;
        // Returns null with a debug warning when the ID is not registered.
        if (!m_VNCategoryDataDict.TryGetValue(id, out data))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::GetCategoryData(" + id + "): key has not found!");
        }
        return data;
    }

    /// <summary>
    /// リプレイ用カテゴリデータリスト取得
    /// </summary>
    /// <returns>リトライ用カテゴリデータリスト</returns>
    public List<VisualNovelCategoryData> GetCategoryDataList()
    {
        // Keeps only categories for which m_RewardVNData.FindCategoryID is true, in the
        // enumeration order of the category dictionary. A new list is built on each call.
        List<VisualNovelCategoryData> vnCategoryDataList = new List<VisualNovelCategoryData>();
        foreach (var data in m_VNCategoryDataDict.Values)
        {
            if (GL.Inst.LocalDataMgr.m_RewardVNData.FindCategoryID(data.CategoryID))
            {
                vnCategoryDataList.Add(data);
            }
        }

		return vnCategoryDataList;
    }

    public List<VisualNovelCategoryData> GetCategoryDataAllList()
    {
        // Unfiltered counterpart of GetCategoryDataList: a fresh list of every registered
        // category, which callers may change without touching the dictionary.
        List<VisualNovelCategoryData> vnCategoryDataList = new List<VisualNovelCategoryData>();
        foreach (var data in m_VNCategoryDataDict.Values)
        {
			vnCategoryDataList.Add(data);
        }

        return vnCategoryDataList;
    }

    /// <summary>
    /// メインクエストＩＤに対応したカテゴリデータの取り出し
    /// </summary>
    /// <returns>カテゴリデータ</returns>
    public VisualNovelCategoryData GetLastMainQuestCategoryData(int mainQuestID)
    {
        // Picks, among main-quest categories whose MissionID is at most mainQuestID, the one with
        // the highest CategoryID, so dictionary order does not matter. Example: categories 1, 2
        // and 3 with MissionID 100, 200 and 300, and mainQuestID 250, give category 2. lastID
        // starts at -1 so any non-negative ID can win, and null is returned when no category
        // qualifies.
        VisualNovelCategoryData vnCategoryData = null;
        int lastID = -1;
        foreach (var data in m_VNCategoryDataDict.Values)
        {
            if (data.MainQuestFlag && mainQuestID >= data.MissionID && lastID < data.CategoryID)
            {
                vnCategoryData = data;
                lastID = data.CategoryID;
            }
        }
        return vnCategoryData;
    }

    /// <summary>
    /// カテゴリの数取得
    /// </summary>
    /// <param name="CategoryID">カテゴリＩＤ</param>   
    /// <returns>カテゴリの数</returns>
    public int GetCategoryCount(int categoryID) 
    {
        // カテゴリの数
        int _categoryCount = 0;
        // クエストデータ
        foreach (var data in m_VNDataDict.Values)
        {
            // Counts stories whose Category equals the ID exactly, without the bit test
            // CreatCategoryVNNoData uses. With categoryID 2, a story with Category 2 counts but
            // one with Category 6 does not.
            if (data.Category == categoryID)
            {
                _categoryCount += 1;
            }
        }
        return _categoryCount;
    }

    /// <summary>
    /// そのカテゴリに属さないか検索
    /// </summary>
    /// <param name="categoryID">カテゴリＩＤ</param>
    /// <param name="vnID">ビジュアルノベルＩＤ</param>
    public bool IsCategoryNoData(int categoryID, int vnID)
    {
        // A story absent from the index, or an index not yet built by CreatCategoryVNNoData, gives
        // false.
        if(m_CategoryVNNoDataDict.ContainsKey(vnID))
        {
            List<int> list = m_CategoryVNNoDataDict[vnID];

            foreach (int id in list)
            {
                // The list holds the category IDs recorded by CreatCategoryVNNoData, which are
                // also the bit positions, so a match needs categoryID equal to the stored value.
                // Example: 2 stored matches categoryID 2.
                if (categoryID == id)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// For each given category, gathers the stories in VN_Basic.data whose Category is positive,
    /// equals the category ID, and whose ID m_RewardVNData.FindID accepts. Each entry's order comes
    /// from the VisualNovelData with the same ID, so that story must be registered here. Categories
    /// with no matching story are left out, and each group is sorted by order in the
    /// VisualNovelReplayData constructor.
    /// </summary>
    public List<VisualNovelReplayData> VisualNovelReplayDataList(List<VisualNovelCategoryData> _vnCategoryList, List<UserQuestData> userQuestDataList)
    {
        List<VisualNovelReplayData> ret = new List<VisualNovelReplayData>();

        foreach (var vncategory in _vnCategoryList)
        {
            List<VisualNovelReplayData.ReplayData> reptaylist = new List<VisualNovelReplayData.ReplayData>();

            foreach (var _local_data in GL.Inst.LocalDataMgr.VN_Basic.data)
            {
                if (_local_data.Category > 0 && _local_data.Category == vncategory.CategoryID && GL.Inst.LocalDataMgr.m_RewardVNData.FindID(_local_data.VisualNovelID))
                {
                    reptaylist.Add(new VisualNovelReplayData.ReplayData(_local_data, GetVisualNovelData(_local_data.VisualNovelID).Order));
                }
            }

            if (reptaylist.Count > 0)
            {
                ret.Add(new VisualNovelReplayData(vncategory, reptaylist));
            }
        }

        return ret;
    }

    /// <summary>
    /// Same grouping as VisualNovelReplayDataList, but without the FindID check, so every story of
    /// the category with a positive Category is listed.
    /// </summary>
    public List<VisualNovelReplayData> VisualNovelReplayDataAllList(List<VisualNovelCategoryData> _vnCategoryList, List<UserQuestData> userQuestDataList)
    {
        List<VisualNovelReplayData> ret = new List<VisualNovelReplayData>();

        foreach (var vncategory in _vnCategoryList)
        {
            List<VisualNovelReplayData.ReplayData> reptaylist = new List<VisualNovelReplayData.ReplayData>();

            foreach (var _local_data in GL.Inst.LocalDataMgr.VN_Basic.data)
            {
                if (_local_data.Category > 0 && _local_data.Category == vncategory.CategoryID)
                {
                    reptaylist.Add(new VisualNovelReplayData.ReplayData(_local_data, GetVisualNovelData(_local_data.VisualNovelID).Order));
                }
            }

            if (reptaylist.Count > 0)
            {
                ret.Add(new VisualNovelReplayData(vncategory, reptaylist));
            }
        }
        return ret;
    }    

    /// <summary>
    /// Builds the entries for one category from the player's quests rather than from VN_Basic.data.
    /// It relies on the bit index, so CreatCategoryVNNoData must have run, and the result is not
    /// sorted here.
    /// </summary>
    public List<VisualNovelReplayData.ReplayData> VisualNovelReplayDataList(VisualNovelCategoryData visualNovelCategoryData , List<UserQuestData> userQuestDataList)
    {
        // クエストが無ければ、下は通らないので
        List<VisualNovelReplayData.ReplayData> ret = new List<VisualNovelReplayData.ReplayData>();

        foreach (var userquestdata in userQuestDataList)
        {
            int visualNovelID = userquestdata.MissionData.VisualNovelID;
            // Selects quests whose story carries this category's bit, using IsCategoryNoData. An
            // empty quest list returns an empty list.
            if (IsCategoryNoData(visualNovelCategoryData.CategoryID, visualNovelID))
            {
                // The order again comes from the registered VisualNovelData of the quest's story.
                VisualNovelReplayData.ReplayData replayData = new VisualNovelReplayData.ReplayData(userquestdata, GetVisualNovelData(visualNovelID).Order);
                ret.Add(replayData);
            }
        }
        return ret;
    }

    /// <summary>
    /// カテゴリ設定データ作成
    /// </summary>
    public void CreatCategoryVNNoData()
    {
        // Rebuilds the index from scratch, so it must run after all categories and stories are
        // added, and again after any reload.
        m_CategoryVNNoDataDict.Clear();

        List<int> list;
        foreach (KeyValuePair<int, VisualNovelCategoryData> pair in m_VNCategoryDataDict)
        {
            int categoryID = pair.Value.CategoryID;
            foreach (VisualNovelData data in m_VNDataDict.Values)
            {
                // Tests bit categoryID of the story's Category. Example: Category 6 is binary 110,
                // so categories 1 and 2 match and the story's list becomes [1, 2], in
                // category-dictionary order. C# uses only the low five bits of an int shift count,
                // so a categoryID of 32 tests the same bit as 0.
                if(((data.Category >> categoryID) & 1) == 1)
                {
                    if (m_CategoryVNNoDataDict.ContainsKey(data.ID))
                    {
                        list = m_CategoryVNNoDataDict[data.ID];
                    }
                    else
                    {
                        list = new List<int>();
                    }
                    list.Add(categoryID);
                    // Writing back matters only for a new list; an existing list has already been
                    // changed in place.
                    m_CategoryVNNoDataDict[data.ID] = list;
                }
            }
        }
    }

    /// <summary>
    /// ビジュアルノベルデータ追加
    /// </summary>
    /// <param name="data">ビジュアルノベルデータ</param>
    public void AddVisualNovelData(VisualNovelData data)
    {
        if (m_VNDataDict.ContainsKey(data.ID))
        {
            // The warning is the only sign that a later story with the same ID was dropped; the
            // first object is kept.
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::AddVisualNovelData(" + data.ID + ") key has already existed!");
            return;
        }
        m_VNDataDict.Add(data.ID, data);
    }

    /// <summary>
    /// ビジュアルノベルデータ取得
    /// </summary>
    /// <param name="id">ビジュアルノベルＩＤ</param>
    /// <returns>ビジュアルノベルデータ</returns>
    public VisualNovelData GetVisualNovelData(int id)
    {
        VisualNovelData data = null;
        // Misses give null plus a warning; CurrVisualNovelData goes through this lookup too.
        if (!m_VNDataDict.TryGetValue(id, out data))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::GetVisualNovelData(" + id + "): key has not found!");
        }
        return data;
    }

    /// <summary>
    /// ビジュアルノベルデータリスト取得
    /// </summary>
    /// <returns>ビジュアルノベルデータリスト</returns>
    public List<VisualNovelData> GetVisualNovelDataList()
    {
        // Returns a copy of the values, so adding to or removing from the list leaves the manager
        // unchanged, though the VisualNovelData objects themselves are shared.
        return new List<VisualNovelData>(m_VNDataDict.Values);
    }

    /// <summary>
    /// ビジュアルノベルキャラクタデータ追加
    /// </summary>
    /// <param name="data">ビジュアルノベルキャラクタデータ</param>
    public void AddCharacterData(VisualNovelCharData data)
    {
        // Keyed by character ID; the first registration wins.
        if (m_VNCharDataDict.ContainsKey(data.ID))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::AddCharacterData(" + data.ID + ") key has already existed!");
            return;
        }
        m_VNCharDataDict.Add(data.ID, data);
    }

    /// <summary>
    /// ビジュアルノベルキャラクタデータ取得
    /// </summary>
    /// <param name="id">キャラクタＩＤ</param>
    /// <returns>ビジュアルノベルキャラクタデータ</returns>
    public VisualNovelCharData GetCharacterData(int id)
    {
        // Null with a warning when the character ID is unknown.
        VisualNovelCharData data = null;
        if (!m_VNCharDataDict.TryGetValue(id, out data))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::GetCharacterData(" + id + "): key has not found!");
        }
        return data;
    }

    /// <summary>
    /// ビジュアルノベルＮＰＣデータ追加
    /// </summary>
    /// <param name="data">ビジュアルノベルＮＰＣデータ</param>
    public void AddNPCData(VisualNovelNPCData data)
    {
        // Keyed by NPC ID; the first registration wins.
        if (m_VNNPCDataDict.ContainsKey(data.ID))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::AddNPCData(" + data.ID + ") key has already existed!");
            return;
        }
        m_VNNPCDataDict.Add(data.ID, data);
    }

    /// <summary>
    /// ビジュアルノベルＮＰＣデータ取得
    /// </summary>
    /// <param name="id">ＮＰＣ</param>
    /// <returns>ビジュアルノベルＮＰＣデータ</returns>
    public VisualNovelNPCData GetNPCData(int id)
    {
        VisualNovelNPCData data = null;
        if (!m_VNNPCDataDict.TryGetValue(id, out data))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::GetNPCData(" + id + "): key has not found!");
        }
        return data;
    }

    /// <summary>
    /// マップ効果タイプ辞書追加
    /// </summary>
    /// <param name="type">タイプ</param>
    /// <param name="colorString">色情報文字列</param>
    public void AddMapTypeData(int type, string colorString)
    {
        // Maps a type number to its colour string; the first string given for a type is kept.
        if (m_VNMapTypeDict.ContainsKey(type))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::AddMapTypeData(" + type + ") key has already existed!");
            return;
        }
        m_VNMapTypeDict.Add(type, colorString);
    }

    /// <summary>
    /// マップ効果タイプから色情報文字列を取得
    /// </summary>
    /// <param name="type">タイプ</param>
    /// <returns>色情報文字列</returns>
    public string GetMapTypeColor(int type)
    {
        string back = string.Empty;
        // TryGetValue sets back to null on a miss, overwriting the string.Empty above, so a
        // missing type returns null rather than an empty string.
        if (!m_VNMapTypeDict.TryGetValue(type, out back))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::GetMapTypeColor(" + type + "): key has not found!");
        }
        return back;
    }

    /// <summary>
    /// 現在ビジュアルノベルのログデータ辞書削除
    /// </summary>
    public void ClearCurrVisualNovelLogData()
    {
        // Empties the per-scene log; apart from Clear, nothing else here removes entries from it.
        m_CurrVNLogDataDict.Clear();
    }

    /// <summary>
    /// 現在ビジュアルノベルのログデータ辞書追加
    /// </summary>
    /// <param name="data">ログデータ</param>
    public void AddCurrVisualNovelLogData(VisualNovelLogData data)
    {
        // One log per scene ID: a revisited scene keeps its first entry and only logs a warning.
        if (m_CurrVNLogDataDict.ContainsKey(data.SceneID))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::AddCurrVisualNovelLogData(" + data.SceneID + ") key has already existed!");
            return;
        }
        m_CurrVNLogDataDict.Add(data.SceneID, data);
    }

    /// <summary>
    /// 現在ビジュアルノベルのログデータ辞書取得
    /// </summary>
    /// <param name="sceneID">シーンＩＤ</param>
    /// <returns>ログデータ</returns>
    public VisualNovelLogData GetCurrVisualNovelLogData(int sceneID)
    {
        VisualNovelLogData back = null;
        // Null with a warning on a miss; HasCurrVisualNovelLogData tests the key without the
        // warning.
        if (!m_CurrVNLogDataDict.TryGetValue(sceneID, out back))
        {
            GL.Inst.DebugLogWarning("VisualNovelDataMgr::GetCurrVisualNovelLogData(" + sceneID + "): key has not found!");
        }
        return back;
    }

    /// <summary>
    /// 現在ビジュアルノベルのログデータ辞書検索
    /// </summary>
    /// <param name="sceneID">シーンＩＤ</param>
    /// <returns>存在フラグ</returns>
    public bool HasCurrVisualNovelLogData(int sceneID)
    {
        // A plain existence test that logs nothing on a miss.
        return m_CurrVNLogDataDict.ContainsKey(sceneID);
    }

    /// <summary>
    /// 現在ビジュアルノベルのログデータ辞書終了検索
    /// </summary>
    /// <returns>終了フラグ</returns>
    public bool HasCurrVisualNovelLogEnd()
    {
        bool back = false;
        // True as soon as any logged scene has Finish mode; an empty log gives false.
        foreach (VisualNovelLogData logData in m_CurrVNLogDataDict.Values)
        {
            if(logData.SceneMode == GLEnum.VNSceneMode.Finish)
            {
                back = true;
                break;
            }
        }
        return back;
    }

}

/// <summary>
/// ビジュアルノベルログデータ用クラス
/// </summary>
public class VisualNovelLogData
{

    /// <summary>シーンＩＤ</summary>
    private int m_SceneID;

    /// <summary>シーン種類</summary>
    private GLEnum.VNSceneMode m_SceneMode;

    /// <summary>分岐ノードＩＤ</summary>
    private int m_BranchNodeID;

    /// <summary>読み込み時間</summary>
    private DateTime m_LoadingTime;

    /// <summary>
    /// コンストラクタ
    /// </summary>
	public VisualNovelLogData() { }

    /// <summary>シーンＩＤ</summary>
    public int SceneID
    {
        get { return m_SceneID; }
        set { m_SceneID = value; }
    }

    /// <summary>シーン種類</summary>
    public GLEnum.VNSceneMode SceneMode
    {
        get { return m_SceneMode; }
        set { m_SceneMode = value; }
    }

    /// <summary>分岐ノードＩＤ</summary>
    public int BranchNodeID
    {
        get { return m_BranchNodeID; }
        set { m_BranchNodeID = value; }
    }

    /// <summary>読み込み時間</summary>
    public DateTime LoadingTime
    {
        // An unset time is default(DateTime), which is DateTime.MinValue.
        get { return m_LoadingTime; }
        set { m_LoadingTime = value; }
    }
}

/// <summary>
/// ビジュアルノベルＮＰＣデータ用クラス
/// </summary>
public class VisualNovelNPCData
{
    /// <summary>ＮＰＣＩＤ</summary>
    private int m_ID;

    /// <summary>ＮＰＣ名文言ＩＤ</summary>
    private long m_NameFmID;

    /// <summary>
    /// Copies the ID and name format ID from code data; the LocalDataManager constructor below does
    /// the same from an NPC row.
    /// </summary>
    public VisualNovelNPCData(VisualNovelCodeData.NPC nPC)
    {
        m_ID = nPC.NPCID;
        m_NameFmID = nPC.NPCNameFmID;
    }

    public VisualNovelNPCData(LocalDataManager.CT_VisualNovel_NPC.Data nPC)
    {
        m_ID = nPC.NPCID;
        m_NameFmID = nPC.NPCNameFmID;
    }

    /// <summary>ＮＰＣＩＤ</summary>
    public int ID
    {
        get { return m_ID; }
    }

    /// <summary>ＮＰＣ名</summary>
    public string Name
    {
        // Resolved from the format ID on each read.
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_NameFmID); }
    }

    /// <summary>ＮＰＣ名文言ＩＤ</summary>
    public long NameFmID
    {
        get { return m_NameFmID; }
    }
}

/// <summary>
/// リプレイ画面用データクラス
/// </summary>
[Serializable]
public class VisualNovelReplayData : IEqualityComparer<VisualNovelReplayData>
{
    /// <summary>カテゴリデータ</summary>
    public VisualNovelCategoryData m_VisualNovelCategoryData;

    /// <summary>
    /// Entries of this category, kept sorted by VisualNovelOrder once set by the two-argument
    /// constructor.
    /// </summary>
    public List<ReplayData> m_VNReplayDataList;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public VisualNovelReplayData() { }

    /// <summary>
    /// Stores the caller's list itself, not a copy, and sorts it in place, so the caller's list is
    /// reordered too. List.Sort is unstable, so entries with equal order may end up in any relative
    /// order.
    /// </summary>
    public VisualNovelReplayData(VisualNovelCategoryData vnCategoryData, List<ReplayData> vnReplayDataList)
    {
        m_VisualNovelCategoryData = vnCategoryData;

        this.m_VNReplayDataList = vnReplayDataList;
        this.m_VNReplayDataList.Sort();
    }

    /// <summary>カテゴリデータ</summary>
    public VisualNovelCategoryData VNCategoryData
    {
        get { return m_VisualNovelCategoryData; }
    }

    /// <summary>
    /// Returns the stored list itself, so a caller that changes it changes this group.
    /// </summary>
    public List<ReplayData> VNReplayDataList
    {
        get { return m_VNReplayDataList; }
    }

    /// <summary>
    /// ハッシュコード取得
    /// </summary>
    /// <param name="co">判定対象</param>
    /// <returns>ハッシュコード</returns>
    public int GetHashCode(VisualNovelReplayData co)
    {
        if (co == null) { return 0; }
        // Hash and equality use only the category ID, so two groups for the same category compare
        // equal whatever entries they hold.
        return co.m_VisualNovelCategoryData.CategoryID.GetHashCode();
    }

    /// <summary>
    /// 等価性確認
    /// </summary>
    /// <param name="x1">判定対象１</param>
    /// <param name="x2">判定対象２</param>
    /// <returns>等価フラグ</returns>
    public bool Equals(VisualNovelReplayData x1, VisualNovelReplayData x2)
    {
        if (object.ReferenceEquals(x1, x2)) { return true; }
        if (object.ReferenceEquals(x1, null) || object.ReferenceEquals(x2, null)) { return false; }
        return x1.m_VisualNovelCategoryData.CategoryID == x2.m_VisualNovelCategoryData.CategoryID;
    }

    /// <summary>
    /// One story entry in a replay group. CompareTo orders entries by ascending VisualNovelOrder,
    /// which the List.Sort in the outer constructor uses.
    /// </summary>
    [Serializable]
    public class ReplayData : IComparable<ReplayData>
    {
        /// <summary>ビジュアルノベルＩＤ</summary>
        public int m_VisualNovelID;

        /// <summary>タイトル</summary>
        public string m_Title;

        /// <summary>プロフィールスプライト名</summary>
        public string m_ProfileName;

        /// <summary>リプレイの順番</summary>
        public int m_VisualNovelOrder;
        /// <summary>
        /// Built from a player quest: the ID and title come from its mission data, the profile
        /// sprite from its quest data, and the order is passed in.
        /// </summary>
        public ReplayData(UserQuestData userQuestData, int visualNovelOrder)
        {
            m_VisualNovelID = userQuestData.MissionData.VisualNovelID;
            m_Title         = userQuestData.MissionData.Title;
            m_ProfileName   = userQuestData.QuestData.ProfileSprite;
            m_VisualNovelOrder = visualNovelOrder;
        }

        /// <summary>
        /// Built from a LocalDataManager basic row: the title comes from Basic_Description_Language
        /// and the profile name is left empty.
        /// </summary>
        public ReplayData(LocalDataManager.CT_VisualNovel_Basic.Data basicData, int visualNovelOrder)
        {
            m_VisualNovelID = basicData.VisualNovelID;
            m_Title = LocalDataManager.Basic_Description_Language(basicData);
            m_ProfileName = string.Empty;
            m_VisualNovelOrder = visualNovelOrder;
        }

        /// <summary>ビジュアルノベルID</summary>
        public int VisualNovelID
        {
            get { return m_VisualNovelID; }
        }

        /// <summary>タイトル</summary>
        public string Title
        {
            get { return m_Title; }
        }

        /// <summary>プロフィールスプライト名</summary>
        public string ProfileName
        {
            get { return m_ProfileName; }
        }

        /// <summary>リプレイの順番</summary>
        public int VisualNovelOrder
        {
            get { return m_VisualNovelOrder; }
        }

        public int CompareTo(ReplayData other)
        {
            // Ascending by order: given orders 3 and 1, the entry with 1 sorts first.
            return this.VisualNovelOrder.CompareTo(other.VisualNovelOrder);
        }

    }
}

/// <summary>
/// ビジュアルノベルキャラクタデータ用クラス
/// </summary>
public class VisualNovelCharData
{

    /// <summary>キャラクタＩＤ</summary>
    private int m_ID;

    /// <summary>キャラクタ名文言ＩＤ</summary>
    private long m_NameFmID;

    /// <summary>アトラス名</summary>
    private string m_AtlasName;

    /// <summary>頭スプライト</summary>
    private string m_HeadSprite;

    /// <summary>体スプライト</summary>
    private string m_BodySprite;

    /// <summary>エフェクトスプライト</summary>
    private string m_EffectSprite;

    /// <summary>頭位置Ｘ</summary>
    private float m_HeadPosX;

    /// <summary>頭位置Ｙ</summary>
    private float m_HeadPosY;

    /// <summary>エフェクト位置Ｘ</summary>
    private float m_EffectPosX;

    /// <summary>エフェクト位置Ｙ</summary>
    private float m_EffectPosY;

    /// <summary>
    /// Copies the code-data character's ID, CN, AN, HN, BN, EN, HPX, HPY, EPX and EPY into the
    /// fields in that order; the LocalDataManager constructor fills the same fields from its named
    /// columns.
    /// </summary>
    public VisualNovelCharData(VisualNovelCodeData.Character character)
    {
        m_ID = character.ID;
        m_NameFmID = character.CN;
        m_AtlasName = character.AN;
        m_HeadSprite = character.HN;
        m_BodySprite = character.BN;
        m_EffectSprite = character.EN;
        m_HeadPosX = character.HPX;
        m_HeadPosY = character.HPY;
        m_EffectPosX = character.EPX;
        m_EffectPosY = character.EPY;
    }

    public VisualNovelCharData(LocalDataManager.CT_VisualNovel_Character.Data character)
    {
        m_ID = character.CharacterID;
        m_NameFmID = character.CharacterNameFmID;
        m_AtlasName = character.CharacterAtlasName;
        m_HeadSprite = character.CharacterHeadName;
        m_BodySprite = character.CharacterBodyName;
        m_EffectSprite = character.CharacterEffectName;
        m_HeadPosX = character.HeadPosX;
        m_HeadPosY = character.HeadPosY;
        m_EffectPosX = character.EffectPosX;
        m_EffectPosY = character.EffectPosY;
    }

    /// <summary>キャラクタＩＤ</summary>
    public int ID
    {
        get { return m_ID; }
    }

    /// <summary>キャラクタ名文言ＩＤ</summary>
    public long NameFmID
    {
        get { return m_NameFmID; }
    }

    /// <summary>キャラクタ名</summary>
    public string Name
    {
        // Resolved from the name format ID on each read.
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_NameFmID); }
    }

    /// <summary>アトラス名</summary>
    public string AtlasName
    {
        get { return m_AtlasName; }
    }

    /// <summary>頭スプライト</summary>
    public string HeadSprite
    {
        get { return m_HeadSprite; }
    }

    /// <summary>体スプライト</summary>
    public string BodySprite
    {
        get { return m_BodySprite; }
    }

    /// <summary>エフェクトスプライト</summary>
    public string EffectSprite
    {
        get { return m_EffectSprite; }
    }

    /// <summary>頭位置Ｘ</summary>
    public float HeadPosX
    {
        get { return m_HeadPosX; }
    }

    /// <summary>頭位置Ｙ</summary>
    public float HeadPosY
    {
        get { return m_HeadPosY; }
    }

    /// <summary>エフェクト位置Ｘ</summary>
    public float EffectPosX
    {
        get { return m_EffectPosX; }
    }

    /// <summary>エフェクト位置Ｙ</summary>
    public float EffectPosY
    {
        get { return m_EffectPosY; }
    }
}

/// <summary>
/// ビジュアルノベルシーン分岐データ用クラス
/// </summary>
public class VNSceneBranchData
{
    /// <summary>分岐ＩＤ</summary>
    private int m_ID;

    /// <summary>次のシーンＩＤ</summary>
    private int m_NextSceneID;

    /// <summary>次のバトルロングＩＤ</summary>
    private long m_NextBattleLongID;

    /// <summary>分岐説明文言ＩＤ</summary>
    private long m_ContentFmID;

    /// <summary>
    /// コンストラクタ
    /// </summary>
    public VNSceneBranchData(Dictionary<string, object> dataDict)
    {
        // Reads the keys ID, NS, NB and NC through JsonUtil into the branch ID, next scene ID,
        // next battle long ID and content format ID.
        m_ID = JsonUtil.GetIntValue(dataDict, "ID");
        m_NextSceneID = JsonUtil.GetIntValue(dataDict, "NS");
        m_NextBattleLongID = JsonUtil.GetLongValue(dataDict, "NB");
        m_ContentFmID = JsonUtil.GetLongValue(dataDict, "NC");
    }

    /// <summary>
    /// Fills the same fields from a LocalDataManager scene branch record, so JSON and local data
    /// produce equal branches.
    /// </summary>
    public VNSceneBranchData(LocalDataManager.VisualNovelSceneData.LogData.SceneBranc dataDict)
    {
        m_ID = dataDict.NodeID;
        m_NextSceneID = dataDict.NextSceneID;
        m_NextBattleLongID = dataDict.NextBattleLongID;
        m_ContentFmID = dataDict.NodeContentsFmID;
    }

    /// <summary>分岐ＩＤ</summary>
    public int ID
    {
        get { return m_ID; }
    }

    /// <summary>次のシーンＩＤ</summary>
    public int NextSceneID
    {
        // GetNextEventScene follows this ID from the first branch when a scene has one branch or
        // fewer.
        get { return m_NextSceneID; }
    }

    /// <summary>次のバトルロングＩＤ</summary>
    public long NextBattleLongID
    {
        get { return m_NextBattleLongID; }
    }

    /// <summary>分岐説明文言ＩＤ</summary>
    public long ContentFmID
    {
        get { return m_ContentFmID; }
    }

    /// <summary>分岐説明</summary>
    public string Content
    {
        // Resolved from the content format ID on each read.
        get { return GL.Inst.LocalStringMgr.FormatCode.GetFormatContents(m_ContentFmID); }
    }
}
