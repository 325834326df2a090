/*
 * Holds the client's locally stored game data. It loads stage and visual novel tables from
 * Resources, keeps player progress in PlayerPrefs, and passes the parsed visual novel tables to
 * DM.Inst.VNDataMgr and GL.Inst.LocalStringMgr. Init creates m_RewardVNData, loads the stage info
 * with its saved results and clear flags, and restores the item counts. LoadVNDataBase fills the
 * VN_ tables in a coroutine, and only after that runs the two static extraction steps, which read
 * those tables back through GL.Inst.LocalDataMgr and choose strings by the saved language. Scene
 * JSON for each novel comes through VNBundleDataLoad and stays cached by name in BundleDataDic
 * until VNDataReSetting clears it. The nested types cover stage progress and navigation, item
 * counters tied to a server date, the result popup's buttons, a daily play counter for ads, and
 * JsonUtility table rows.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;
using System;
using static JStruct;

/// <summary>
/// 	<para>LocalDataManager</para>
/// 	<para>로컬 데이타 매니저.</para>
/// </summary>
public class LocalDataManager : MonoBehaviour
{
	// 클라이언트 로컬 데이터
	protected const string PROTOCOLID_KEYSTRING = "ProtocolID";
	protected const string MARKETTYPE_KEYSTRING = "MarketType";
	protected const string CLIENTVERSION_KEYSTRING = "ClientVersion";
	protected const string LASTCLIENTVERSION_KEYSTRING = "LastClientVersion";
	protected const string CLIENTMARKETURL_KEYSTRING = "MarketURL";
	protected const string CODEDATAVERSION_KEYSTRING = "CodeDataVersion";
	protected const string RESCODE_KEYSTRING = "ResCode";
	protected const string RESMSG_KEYSTRING = "ResMessage";
	protected const string LASTNOTICEID_KEYSTRING = "NoticeID";

	protected const string STATE_KEYSTRING = "State";
	protected const string STATE_STARTTIME_KEYSTRING = "StateStartTime";
	protected const string STATE_DURATION_KEYSTRING = "StateDurationTime";
	protected const string TIME_KEYSTRING = "Time";

	protected const string USER_INFO_DATA_PATH = "/UserInfoData/";
	protected const string USER_INFO_DATA_NAME = "UserInfoData.json";

	public Item m_Item;
	public StageInfo m_StageInfo = new StageInfo();
	public Dictionary<string, string> BundleDataDic = new Dictionary<string, string>();
	public RewardVNData m_RewardVNData;
	public GameResultPopupInfo m_GameResultPopupInfo = new GameResultPopupInfo();

	#region DataBase
	/// <summary>
	/// A struct with no fields, so the default luckyChance value can be used without setup.
	/// ChanceCheck makes a weighted draw over the two arrays it builds.
	/// </summary>
	public struct LuckyChance
	{
		public bool ChanceCheck()
		{
			// Weights pair by index with resultArr, so true gets weight 20 and false weight 80 out
			// of a total of 100, which gives a 20 percent chance of true.
			float[] chanceArr = new float[] { 20f, 80f };
			bool[] resultArr = new bool[] { true, false };

			//Do not modify next 3 lines
			float sum = 0f;
			// Summing the weights lets them be any positive numbers rather than percentages that
			// must add up to 100.
			foreach (float chance in chanceArr) { sum += chance; }
			// Random.value lies in 0 to 1 inclusive, so tempValue lies in 0 to sum, here 0 to 100.
			float tempValue = UnityEngine.Random.value * sum;

			// Walks the buckets in order and subtracts each weight until the remainder falls
			// inside one. A draw of 35 fails 35 < 20, becomes 15, then passes 15 < 80 and returns
			// false.
			for (int i = 0; i < chanceArr.Length; i++)
			{
				// The test is strict, so a draw of exactly 20 lands in the second bucket. A draw
				// of exactly sum passes no bucket and falls through to the last result.
				if (tempValue < chanceArr[i])
				{
					return resultArr[i];
				}

				tempValue -= chanceArr[i];
			}

			//Default generation
			return resultArr[chanceArr.Length - 1];
		}
	}

	/// <summary>
	/// Computes chapter*3 * stage*2 * (stars+1), stores it under a key for that chapter and stage
	/// (replacing any earlier score), and returns it. Chapter 2, stage 3 with 2 stars gives 6 * 6 *
	/// 3 = 108.
	/// </summary>
	public int SetTrophyScore(int _chapter, int _stage, int _starCount)
	{
		// A chapter or stage of 0 makes the score 0 whatever the star count, while 0 stars still
		// multiplies by 1.
		int score = ((_chapter * 3) * (_stage * 2) * (_starCount + 1));
		PlayerPrefs.SetInt(string.Format("TrophyScoreSave_{0}_{1}", _chapter, _stage), score);
		return score;
	}

	public int GetTrophyScore(int _chapter, int _stage)
	{
		string tempScoreKey = string.Format("TrophyScoreSave_{0}_{1}", _chapter, _stage);
		// Reads the stage's own key that SetTrophyScore writes, and returns -1 when nothing has
		// been stored for that stage yet.
		return PlayerPrefs.GetInt(tempScoreKey, -1);
	}

	/// <summary>
	/// ChanceCheck keeps no state, so this default struct value never needs assigning.
	/// </summary>
	public LuckyChance luckyChance;

	//아틀라스 데이터 로딩
	public bool AssetsFromResource;
	public Action<string> BundleLoadAction;

	private Dictionary<string, AudioClip> m_AssetsDicAudioClip;
	private Dictionary<string, Texture2D> m_AssetsDicTexture;
	private Dictionary<string, GameObject> m_AssetsDicAtlas;

	#endregion

	/// <summary>
	/// Must run before the stage, reward and item data are used. It creates the asset dictionaries
	/// and m_RewardVNData, loads the saved reward IDs, builds m_StageInfo with saved progress, then
	/// restores the item counts.
	/// </summary>
	public void Init()
	{
		m_AssetsDicAudioClip = new Dictionary<string, AudioClip>();
		m_AssetsDicTexture = new Dictionary<string, Texture2D>();
		m_AssetsDicAtlas = new Dictionary<string, GameObject>();

		m_RewardVNData = new RewardVNData();
		// When nothing is saved, LoadIDList creates an empty list, so AddID and FindID work right
		// after Init on a first run.
		m_RewardVNData.LoadIDList();

		StageInfoSetting();
		// m_Item is a struct field, so calling LoadData on the field itself updates the stored
		// value rather than a copy.
		m_Item.LoadData();
	}

	/// <summary>
	/// Replaces the StageInfo created by the field initializer with the table parsed from
	/// Resources, then overlays the progress saved in PlayerPrefs.
	/// </summary>
	private void StageInfoSetting()
	{
		//스테이지 정보 200824 기준 업데이트 안함
		m_StageInfo = Resources_FromJson<StageInfo>(@"JsonAssetBundles/StageInfo/StageInfo");
		// DataSetting has to follow the parse. The JSON gives the structure, while PlayerPrefs
		// gives each chapter's clear flag and each stage's result, overwriting what the JSON held
		// for them.
		m_StageInfo.DataSetting();
	}

	public bool isEditorC = false;
	#region DataBase
	
	/// <summary>
	/// Runs the database load as a coroutine on this MonoBehaviour. _progresscAtion is called once
	/// per table, and _okCallAction(true) once every table has been parsed and handed to the data
	/// managers.
	/// </summary>
	public void LoadVNDataBase(Action<float> _progresscAtion, Action<bool> _okCallAction)
	{
		StartCoroutine(C_LoadVNDataBase(_progresscAtion, _okCallAction));
	}

	/// <summary>
	/// Each of the six tables travels as an AssetBundle stored inside a TextAsset. The asset's
	/// bytes are opened as a bundle, the TextAsset of the same name inside it is parsed as JSON
	/// into its VN_ property, and all temporary assets and bundles are released before the
	/// extraction steps run.
	/// </summary>
	private IEnumerator C_LoadVNDataBase(Action<float> _progresscAtion, Action<bool> _okCallAction)
	{
		// Wait until Caching is ready
		while (!Caching.ready)
		{
			yield return null;
		}

		// Load File
		TextAsset textToBundle_Basic = (TextAsset)Resources.Load(string.Format(@"JsonAssetBundles/VN_DataBase/{0}/{1}", GetPlatformText(), "CT_VisualNovel_Basic"));
		// Every source path has the form JsonAssetBundles/VN_DataBase/<GetPlatformText()>/<table
		// name>.
		TextAsset textToBundle_Category = (TextAsset)Resources.Load(string.Format(@"JsonAssetBundles/VN_DataBase/{0}/{1}", GetPlatformText(), "CT_VisualNovel_Category"));
		TextAsset textToBundle_Character = (TextAsset)Resources.Load(string.Format(@"JsonAssetBundles/VN_DataBase/{0}/{1}", GetPlatformText(), "CT_VisualNovel_Character"));
		TextAsset textToBundle_MapType = (TextAsset)Resources.Load(string.Format(@"JsonAssetBundles/VN_DataBase/{0}/{1}", GetPlatformText(), "CT_VisualNovel_MapType"));
		TextAsset textToBundle_NPC = (TextAsset)Resources.Load(string.Format(@"JsonAssetBundles/VN_DataBase/{0}/{1}", GetPlatformText(), "CT_VisualNovel_NPC"));
		TextAsset textToBundle_SceneBranch = (TextAsset)Resources.Load(string.Format(@"JsonAssetBundles/VN_DataBase/{0}/{1}", GetPlatformText(), "CT_VisualNovel_SceneBranch"));

		// Resources.Load returns null for a missing asset, so a missing table makes these .bytes
		// reads throw before any bundle is opened.
		byte[] txtBytes_Basic = textToBundle_Basic.bytes;
		byte[] txtBytes_Category = textToBundle_Category.bytes;
		byte[] txtBytes_Character = textToBundle_Character.bytes;
		byte[] txtBytes_MapType = textToBundle_MapType.bytes;
		byte[] txtBytes_NPC = textToBundle_NPC.bytes;
		byte[] txtBytes_SceneBranch = textToBundle_SceneBranch.bytes;

		// Start asset bundle load from memory using AssetBundle.LoadFromMemory()
		AssetBundle assetBundle_Basic = AssetBundle.LoadFromMemory(txtBytes_Basic);
		// LoadFromMemory is the synchronous variant and returns the finished bundle, so the
		// bundles can be used straight after the yields below.
		AssetBundle assetBundle_Category = AssetBundle.LoadFromMemory(txtBytes_Category);
		AssetBundle assetBundle_Character = AssetBundle.LoadFromMemory(txtBytes_Character);
		AssetBundle assetBundle_MapType = AssetBundle.LoadFromMemory(txtBytes_MapType);
		AssetBundle assetBundle_NPC = AssetBundle.LoadFromMemory(txtBytes_NPC);
		AssetBundle assetBundle_SceneBranch = AssetBundle.LoadFromMemory(txtBytes_SceneBranch);

		// Set Progress
		float tempProgress = 1f / 6f;
		// Wait while the asset bundle is being loaded
		yield return assetBundle_Basic;
		// Yielding an AssetBundle, which is not a yield instruction, only waits one frame, so each
		// table costs one frame. Every call passes the same 1/6, not a running total.
		_progresscAtion(tempProgress);

		// Wait while the asset bundle is being loaded
		yield return assetBundle_Category;
		_progresscAtion(tempProgress);

		// Wait while the asset bundle is being loaded
		yield return assetBundle_Character;
		_progresscAtion(tempProgress);

		// Wait while the asset bundle is being loaded
		yield return assetBundle_MapType;
		_progresscAtion(tempProgress);

		// Wait while the asset bundle is being loaded
		yield return assetBundle_NPC;
		_progresscAtion(tempProgress);

		// Wait while the asset bundle is being loaded
		yield return assetBundle_SceneBranch;
		_progresscAtion(tempProgress);


		// Retrieve the TextAsset object from the AssetBundle
		TextAsset basic = assetBundle_Basic.LoadAsset("CT_VisualNovel_Basic", typeof(TextAsset)) as TextAsset;
		// Each table is looked up by its own name inside its bundle. If that asset is missing or
		// not a TextAsset, the cast gives null and the .text reads below throw.
		TextAsset category = assetBundle_Category.LoadAsset("CT_VisualNovel_Category", typeof(TextAsset)) as TextAsset;
		TextAsset character = assetBundle_Character.LoadAsset("CT_VisualNovel_Character", typeof(TextAsset)) as TextAsset;
		TextAsset mapType = assetBundle_MapType.LoadAsset("CT_VisualNovel_MapType", typeof(TextAsset)) as TextAsset;
		TextAsset npc = assetBundle_NPC.LoadAsset("CT_VisualNovel_NPC", typeof(TextAsset)) as TextAsset;
		TextAsset sceneBranch = assetBundle_SceneBranch.LoadAsset("CT_VisualNovel_SceneBranch", typeof(TextAsset)) as TextAsset;

		// JsonUtility matches fields by name, so each table class's field names must equal the
		// JSON keys. This block is the only place the VN_ properties are assigned.
		VN_Basic = JsonUtility.FromJson<CT_VisualNovel_Basic>(basic.text);
		VN_Category = JsonUtility.FromJson<CT_VisualNovel_Category>(category.text);
		VN_Character = JsonUtility.FromJson<CT_VisualNovel_Character>(character.text);
		VN_MapType = JsonUtility.FromJson<CT_VisualNovel_MapType>(mapType.text);
		VN_NPC = JsonUtility.FromJson<CT_VisualNovel_NPC>(npc.text);
		VN_SceneBranch = JsonUtility.FromJson<CT_VisualNovel_SceneBranch>(sceneBranch.text);

		// Unload assets from AssetBundle
		Resources.UnloadAsset(basic);
		// The parsed TextAssets can be released because their text has already been copied into
		// the table objects.
		Resources.UnloadAsset(category);
		Resources.UnloadAsset(character);
		Resources.UnloadAsset(mapType);
		Resources.UnloadAsset(npc);
		Resources.UnloadAsset(sceneBranch);

		// Unload(false) frees each bundle while keeping the objects already loaded from it.
		assetBundle_Basic.Unload(false);
		assetBundle_Category.Unload(false);
		assetBundle_Character.Unload(false);
		assetBundle_MapType.Unload(false);
		assetBundle_NPC.Unload(false);
		assetBundle_SceneBranch.Unload(false);


		// The outer TextAssets holding the raw bundle bytes are released last, after the bundles
		// built from them.
		Resources.UnloadAsset(textToBundle_Basic);
		Resources.UnloadAsset(textToBundle_Category);
		Resources.UnloadAsset(textToBundle_Character);
		Resources.UnloadAsset(textToBundle_MapType);
		Resources.UnloadAsset(textToBundle_NPC);
		Resources.UnloadAsset(textToBundle_SceneBranch);

		// Both extraction steps read the VN_ tables back through GL.Inst.LocalDataMgr rather than
		// this instance, so they only run after all six tables are set.
		ExtractVisualNovelData();
		VisualNovel_ExtractFormatData();

		// Reached only when every step above succeeded. An exception earlier ends the coroutine
		// without this call.
		_okCallAction(true);
	}

	/// <summary>
	/// 비쥬얼 노벨 테이블 데이터를 데이터 매니저로 옮김.
	/// </summary>
	public static void ExtractVisualNovelData()
	{
		// The clear call comes before any Add call, and VNDataReSetting runs this whole method
		// again on the tables already in memory.
		DM.Inst.ClearVisualNovelData();

		// Categories are added first, and CreatCategoryVNNoData runs last, after every category
		// and novel has been added.
		foreach (CT_VisualNovel_Category.Data categoryData in GL.Inst.LocalDataMgr.VN_Category.data)
		{
			DM.Inst.VNDataMgr.AddCategoryData(new VisualNovelCategoryData(categoryData));
		}

		foreach (CT_VisualNovel_Basic.Data basicData in GL.Inst.LocalDataMgr.VN_Basic.data)
		{
			DM.Inst.VNDataMgr.AddVisualNovelData(new VisualNovelData(basicData));
		}
		// SetDic fills the novel-to-category map only while it is empty, so on a later run the map
		// keeps its first contents. A repeated VisualNovelID makes Dictionary.Add throw.
		GL.Inst.LocalDataMgr.VN_Basic.SetDic();

		foreach (CT_VisualNovel_Character.Data characterData in GL.Inst.LocalDataMgr.VN_Character.data)
		{
			DM.Inst.VNDataMgr.AddCharacterData(new VisualNovelCharData(characterData));
		}

		foreach (CT_VisualNovel_NPC.Data npcData in GL.Inst.LocalDataMgr.VN_NPC.data)
		{
			DM.Inst.VNDataMgr.AddNPCData(new VisualNovelNPCData(npcData));
		}

		foreach (CT_VisualNovel_MapType.Data mapTypeData in GL.Inst.LocalDataMgr.VN_MapType.data)
		{
			// Map types are passed as raw StatusType and ColorValue pairs rather than wrapped in a
			// data object.
			DM.Inst.VNDataMgr.AddMapTypeData(mapTypeData.StatusType, mapTypeData.ColorValue);
		}

		DM.Inst.VNDataMgr.CreatCategoryVNNoData();
	}

	/// <summary>
	/// 비쥬얼 노벨 테이블의 다국어 텍스트를 포맷 데이터로 등록.
	/// </summary>
	public static void VisualNovel_ExtractFormatData()
	{
		// Collects one format entry per localized text: three per category (title, subtitle,
		// description) and one per character name, NPC name and scene branch text. With 2
		// categories, 3 characters, 1 NPC and 4 branches, that is 6 + 3 + 1 + 4 = 14 entries.
		List<FormatCodeData.FormatData> formatDataList = new List<FormatCodeData.FormatData>();

		for (int i = 0; i < GL.Inst.LocalDataMgr.VN_Category.data.Count; i++)
		{
			CT_VisualNovel_Category.Data categoryData = GL.Inst.LocalDataMgr.VN_Category.data[i];

			FormatCodeData.FormatData titleData = new FormatCodeData.FormatData();
			titleData.FID = categoryData.CategoryTitleFmID;
			// Every value goes through GetSystemLanguage, so a change to the saved language only
			// reaches these strings when this method runs again.
			titleData.Val = Category_Title_Language(categoryData);

			FormatCodeData.FormatData subTitleData = new FormatCodeData.FormatData();
			subTitleData.FID = categoryData.SubTitleFmID;
			subTitleData.Val = Category_SubTitle_Language(categoryData);

			FormatCodeData.FormatData descriptionData = new FormatCodeData.FormatData();
			descriptionData.FID = categoryData.DescriptionFmID;
			descriptionData.Val = Category_Description_Language(categoryData);

			formatDataList.Add(titleData);
			formatDataList.Add(subTitleData);
			formatDataList.Add(descriptionData);
		}

		for (int i = 0; i < GL.Inst.LocalDataMgr.VN_Character.data.Count; i++)
		{
			FormatCodeData.FormatData characterNameData = new FormatCodeData.FormatData();
			characterNameData.FID = GL.Inst.LocalDataMgr.VN_Character.data[i].CharacterNameFmID;
			characterNameData.Val = Character_Name_Language(GL.Inst.LocalDataMgr.VN_Character.data[i]);
			formatDataList.Add(characterNameData);
		}

		for (int i = 0; i < GL.Inst.LocalDataMgr.VN_NPC.data.Count; i++)
		{
			FormatCodeData.FormatData npcNameData = new FormatCodeData.FormatData();
			npcNameData.FID = GL.Inst.LocalDataMgr.VN_NPC.data[i].NPCNameFmID;
			npcNameData.Val = NPC_Name_Language(GL.Inst.LocalDataMgr.VN_NPC.data[i]);
			formatDataList.Add(npcNameData);
		}

		for (int i = 0; i < GL.Inst.LocalDataMgr.VN_SceneBranch.data.Count; i++)
		{
			FormatCodeData.FormatData nodeContentsData = new FormatCodeData.FormatData();
			nodeContentsData.FID = GL.Inst.LocalDataMgr.VN_SceneBranch.data[i].NodeContentsFmID;
			nodeContentsData.Val = SceneBranch_NodeContents_Language(GL.Inst.LocalDataMgr.VN_SceneBranch.data[i]);
			formatDataList.Add(nodeContentsData);
		}

		FormatCodeData formatCodeData = new FormatCodeData();
		formatCodeData.FormatDataList = formatDataList.ToArray();
		// The whole list is handed over at once, as an array inside a single FormatCodeData.
		GL.Inst.LocalStringMgr.ExtractFormatData(formatCodeData);
	}

	/// <summary>
	/// Rebuilds the manager data and format strings from the VN_ tables already in memory, without
	/// reloading bundles. It then empties the scene JSON cache, so the next VNBundleDataLoad for
	/// any name loads from Resources again.
	/// </summary>
	public void VNDataReSetting()
	{
		ExtractVisualNovelData();
		VisualNovel_ExtractFormatData();
		if (BundleDataDic != null)
		{
			BundleDataDic.Clear();
		}
	}
	#endregion



	#region Quest
	// Attendance
	public void GetQuestList(Action<CommonCBData> _callBack)
	{
		// Reads QuestList.json under Application.dataPath. ReadFromJSON returns null when that
		// file does not exist.
		Dictionary<string, object> questListJson = ReadFromJSON(Application.dataPath + "/QuestList.json");
		QuestListCBData questListCBData = new QuestListCBData();
		questListCBData.ResCode = JsonUtil.GetIntValue(questListJson, RESCODE_KEYSTRING);
		DM.Inst.UserInfoData.ExtractUserQuestList(questListJson);
		DM.Inst.ConfigData.SetNextQuestDate();

		// The callback runs before GetQuestList returns, after the user quest list and next quest
		// date have been updated.
		_callBack(questListCBData);
	}

	public void SetQuestProgressOrder(long orderedID, GLEnum.QuestProgressType progressType, Action<CommonCBData> callBack)
	{
	}
	#endregion


	#region Json Data
	public static void WriteToJSON(Dictionary<string, object> _obj, string _path)
	{
		// Create truncates any existing file, so only the new JSON remains.
		FileStream fs = new FileStream(_path, FileMode.Create, FileAccess.Write);
		StreamWriter sw = new StreamWriter(fs);
		// The dictionary is serialized by JsonUtil and written as one line followed by a newline.
		sw.WriteLine(JsonUtil.JsonSerialize(_obj));

		sw.Close();
		fs.Close();
	}

	/// <summary>
	/// Returns null rather than throwing when the path does not exist, so callers must handle a
	/// null dictionary. An existing file is read whole and parsed by JsonUtil.
	/// </summary>
	public static Dictionary<string, object> ReadFromJSON(string _path)
	{
		if (File.Exists(_path))
		{
			FileStream fs = new FileStream(_path, FileMode.Open, FileAccess.Read);
			StreamReader sr = new StreamReader(fs);
			string strData = sr.ReadToEnd();

			sr.Close();
			fs.Close();

			return JsonUtil.JsonDeserialize(strData);
		}

		return null;
	}

	/// <summary>
	/// 	<para>Resources_FromJson</para>
	/// 	<para>리소시폴더에서 로컬의 데이터를 json형식으로 불러 옴.</para>
	/// </summary>
	/// <param name="_pathFileName">파일 이름</param>
	/// <returns></returns>
	public static T Resources_FromJson<T>(string _pathFileName)
	{
		// Takes a Resources path without extension. Resources.Load returns null when nothing is
		// found there, so the .text read then throws.
		TextAsset tempTextAsset = Resources.Load<TextAsset>(_pathFileName);
		string tempDataString = tempTextAsset.text;
		// T must be a serializable class or struct whose field names match the JSON keys.
		return JsonUtility.FromJson<T>(tempDataString);
	}
	#endregion
	#region Csv Data

	/// <summary>
	/// Reads a CSV file from disk, not from Resources, and returns one dictionary per data row,
	/// keyed by the header row's column names.
	/// </summary>
	public static List<Dictionary<string, string>> CSVReader(string _pathFileName)
	{
		// Splits on a comma only when an even number of double quotes follows it to the end of the
		// line, so commas inside a quoted field stay. For example, the row 1,"2,3" splits into 1
		// and "2,3".
		string pattern = ",(?=(?:[^\"]*\"[^\"]*\")*(?![^\"]*\"))";
		// Accepts CRLF, LFCR, LF or CR line endings. The two-character forms come first in the
		// alternation, so a CRLF counts as one break, not two.
		string lineSeparater = "\\r\\n|\\n\\r|\\n|\\r";
		char[] TRIM_CHARS = { '\"' };

		FileStream fs = new FileStream(_pathFileName, FileMode.Open, FileAccess.Read);
		StreamReader sr = new StreamReader(fs);

		string data = null;
		data = sr.ReadToEnd();

		sr.Close();
		fs.Close();


		List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();

		var lines = Regex.Split(data, lineSeparater);

		// Text with no line break gives a single line, which is treated as a header with no rows
		// and returns an empty list.
		if (lines.Length <= 1)
		{
			return list;
		}

		var header = Regex.Split(lines[0], pattern);
		for (var i = 1; i < lines.Length; i++)
		{
			var values = Regex.Split(lines[i], pattern);
			// A row whose first field is empty is skipped, which also drops the empty line left by
			// a trailing newline.
			if (values.Length == 0 || values[0] == "")
			{
				continue;
			}

			var entry = new Dictionary<string, string>();
			// Pairs columns by position up to the shorter of header and row. Extra values are
			// dropped, and missing columns are absent from the entry rather than empty.
			for (var j = 0; j < header.Length && j < values.Length; j++)
			{
				string value = values[j];
				// Strips the surrounding double quotes and removes every backslash, so "2,3"
				// becomes 2,3.
				value = value.TrimStart(TRIM_CHARS).TrimEnd(TRIM_CHARS).Replace("\\", "");
				// Indexer assignment means a repeated header name keeps the value of its later
				// column.
				entry[header[j]] = value;
			}
			list.Add(entry);
		}
		return list;
	}
	#endregion

	/// <summary>
	/// 	<para>GetPlatformText</para>
	/// 	<para>현재 플렛폼 이름</para>
	/// </summary>
	/// <returns></returns>
	public static string GetPlatformText()
	{
		// Returns the same folder name on every platform, so every Resources path built from it
		// uses that folder.
		return "Android";
	}

	/// <summary>
	/// Reads the saved language code from DM.Inst.ConfigData on every access instead of the device
	/// setting, so a changed code applies from the next lookup.
	/// </summary>
	public static SystemLanguage GetSystemLanguage
	{
		get
		{
			return DM.Inst.ConfigData.SavedLanguageCode;
		}
	}

	/// <summary>
	/// Maps the saved language to the two-letter code used in scene bundle names. Any language
	/// other than the four listed gets EN.
	/// </summary>
	public string GetLanguageText()
	{
		switch (GetSystemLanguage)
		{
			case SystemLanguage.Korean:
				return "KR";

			case SystemLanguage.English:
				return "EN";

			case SystemLanguage.French:
				return "FR";

			case SystemLanguage.Spanish:
				return "ES";

			default:
				return "EN";
		}
	}


	/// <summary>
	/// Every Language helper in this group follows one rule. Korean returns the unsuffixed field,
	/// English, French and Spanish return the EN, FR and ES fields, and any other language falls
	/// back to the EN field.
	/// </summary>
	public static string Category_Description_Language(CT_VisualNovel_Category.Data _data)
	{
		switch (GetSystemLanguage)
		{
			case SystemLanguage.Korean:
				return _data.Description;

			case SystemLanguage.English:
				return _data.DescriptionEN;

			case SystemLanguage.French:
				return _data.DescriptionFR;

			case SystemLanguage.Spanish:
				return _data.DescriptionES;
		}

		return _data.DescriptionEN;
	}

	public static string Category_Title_Language(CT_VisualNovel_Category.Data _data)
	{
		switch (GetSystemLanguage)
		{
			case SystemLanguage.Korean:
				return _data.CategoryTitle;

			case SystemLanguage.English:
				return _data.CategoryTitleEN;

			case SystemLanguage.French:
				return _data.CategoryTitleFR;

			case SystemLanguage.Spanish:
				return _data.CategoryTitleES;
		}

		return _data.CategoryTitleEN;
	}

	public static string Category_SubTitle_Language(CT_VisualNovel_Category.Data _data)
	{
		switch (GetSystemLanguage)
		{
			case SystemLanguage.Korean:
				return _data.SubTitle;

			case SystemLanguage.English:
				return _data.SubTitleEN;

			case SystemLanguage.French:
				return _data.SubTitleFR;

			case SystemLanguage.Spanish:
				return _data.SubTitleES;
		}

		return _data.SubTitleEN;
	}

	public static string Character_Name_Language(CT_VisualNovel_Character.Data _data)
	{
		switch (GetSystemLanguage)
		{
			case SystemLanguage.Korean:
				return _data.CharacterName;

			case SystemLanguage.English:
				return _data.CharacterNameEN;

			case SystemLanguage.French:
				return _data.CharacterNameFR;

			case SystemLanguage.Spanish:
				return _data.CharacterNameES;
		}

		return _data.CharacterNameEN;
	}

	public static string NPC_Name_Language(CT_VisualNovel_NPC.Data _data)
	{
		switch (GetSystemLanguage)
		{
			case SystemLanguage.Korean:
				return _data.NPCName;

			case SystemLanguage.English:
				return _data.NPCNameEN;

			case SystemLanguage.French:
				return _data.NPCNameFR;

			case SystemLanguage.Spanish:
				return _data.NPCNameES;
		}

		return _data.NPCNameEN;
	}

	public static string SceneBranch_NodeContents_Language(CT_VisualNovel_SceneBranch.Data _data)
	{
		switch (GetSystemLanguage)
		{
			case SystemLanguage.Korean:
				return _data.NodeContents;

			case SystemLanguage.English:
				return _data.NodeContentsEN;

			case SystemLanguage.French:
				return _data.NodeContentsFR;

			case SystemLanguage.Spanish:
				return _data.NodeContentsES;
		}

		return _data.NodeContentsEN;
	}

	public static string Basic_Description_Language(CT_VisualNovel_Basic.Data _data)
	{
		switch (GetSystemLanguage)
		{
			case SystemLanguage.Korean:
				return _data.Description;

			case SystemLanguage.English:
				return _data.DescriptionEN;

			case SystemLanguage.French:
				return _data.DescriptionFR;

			case SystemLanguage.Spanish:
				return _data.DescriptionES;
		}

		return _data.DescriptionEN;
	}
	#region Json Data Load
	/// <summary>
	/// These tables stay null until C_LoadVNDataBase parses them. The private setters leave that
	/// coroutine as their only writer.
	/// </summary>
	public CT_VisualNovel_Basic VN_Basic
	{
		get; private set;
	}
	public CT_VisualNovel_Category VN_Category
	{
		get; private set;
	}
	public CT_VisualNovel_Character VN_Character
	{
		get; private set;
	}
	public CT_VisualNovel_MapType VN_MapType
	{
		get; private set;
	}
	public CT_VisualNovel_NPC VN_NPC
	{
		get; private set;
	}
	public CT_VisualNovel_SceneBranch VN_SceneBranch
	{
		get; private set;
	}

	#endregion





	/// <summary>
	/// Returns scene JSON text by name. A cached entry calls _action at once, before this method
	/// returns. Otherwise a coroutine loads the text from Resources and calls _action a few frames
	/// later.
	/// </summary>
	public void VNBundleDataLoad(string _pathFileName, string _bundelName, Action<string> _action)
	{
		if (BundleDataDic.ContainsKey(_bundelName))
		{
			_action(BundleDataDic[_bundelName]);
			return;
		}
		StartCoroutine(C_VNBundleDataResourcesLoad(_pathFileName, _bundelName, _action));
	}

	public void VNBundleDataLoad(int _vnID, Action<string> _action)
	{
	}

	/// <summary>
	/// Downloads a bundle with WWW and throws on any download error. It then loads the bundle's
	/// TextAssets asynchronously, caches the text of Request.asset under _bundelName and passes it
	/// to _action.
	/// </summary>
	private IEnumerator C_VNBundleDataWWWLoad(string _pathFileName, string _bundelName, Action<string> _action)
	{
		using (WWW www = new WWW(_pathFileName))
		{
			yield return www;
			if (www.error != null)
			{
				throw new Exception("WWW download had an error:" + www.error);
			}

			var bundle = www.assetBundle;
			var Request = bundle.LoadAllAssetsAsync(typeof(TextAsset));

			while (!Request.isDone)
			{
				yield return null;
			}

			TextAsset ta = Request.asset as TextAsset;
			string tempDataString = ta.text;

			BundleDataDic.Add(_bundelName, tempDataString);

			_action(tempDataString);

			// The bundle is released after the callback, keeping the objects already loaded from
			// it.
			bundle.Unload(false);
		}
	}

	/// <summary>
	/// Reads the bundle bytes from a TextAsset at the Resources path _pathFileName. _bundelName
	/// serves both as the asset name looked up inside the bundle and as the cache key.
	/// </summary>
	private IEnumerator C_VNBundleDataResourcesLoad(string _pathFileName, string _bundelName, Action<string> _action)
	{
		// Wait until Caching is ready
		while (!Caching.ready)
		{
			yield return null;
		}

		// Load File
		TextAsset textToBundle = (TextAsset)Resources.Load(_pathFileName);
		// Resources.Load returns null for a missing path, so this line throws before any bundle is
		// opened.
		byte[] txtBytes = textToBundle.bytes;

		// Start asset bundle load from memory using AssetBundle.LoadFromMemory()
		AssetBundle assetBundle = AssetBundle.LoadFromMemory(txtBytes);

		// Wait while the asset bundle is being loaded
		yield return assetBundle;

		// Retrieve the TextAsset object from the AssetBundle
		TextAsset ta = assetBundle.LoadAsset(_bundelName, typeof(TextAsset)) as TextAsset;

		// The bundle must contain a TextAsset named exactly _bundelName. Otherwise ta is null and
		// this read throws.
		string tempDataString = ta.text;

		// Caching the text lets later VNBundleDataLoad calls for this name skip the bundle, until
		// VNDataReSetting clears the dictionary.
		BundleDataDic.Add(_bundelName, tempDataString);

		// The callback runs before the bundle is unloaded.
		_action(tempDataString);

		assetBundle.Unload(false);
	}

	private IEnumerator C_VN_DataBaseLoad(string _bundelName)
	{
		yield return null;
	}

	/// <summary>
	/// Serializable container parsed from the StageInfo JSON. It holds the chapter list and the
	/// current chapter and stage indexes used during play, and reads and writes saved progress in
	/// PlayerPrefs.
	/// </summary>
	[Serializable]
	public class StageInfo
	{
		#region mStruct
		/// <summary>
		/// A chapter's number, its stages and an all-clear flag. The flag read from JSON is
		/// replaced by Clear_Load and by SetStageAllClearCheck.
		/// </summary>
		[Serializable]
		public class Chapter
		{
			public int chapter;
			[SerializeField]
			private bool m_allClear;

			public List<Stage> stage = new List<Stage>();

			/// <summary>
			/// 현재 챕터 올클리어 판정.
			/// </summary>
			public bool AllClear
			{
				get { return m_allClear; }
			}
			/// <summary>
			/// 챕터 올클리어 정보 로드
			/// </summary>
			public bool Clear_Load()
			{
				// Stored under StageInfo_<chapter>_AllClear. A missing key returns GL.INT_FALSE
				// and so false, and any other stored value counts as true.
				return m_allClear = PlayerPrefs.GetInt("StageInfo_" + chapter + "_AllClear", GL.INT_FALSE) == GL.INT_FALSE ? false : true;
			}
			/// <summary>
			/// 챕터 올클리어 정보 저장
			/// </summary>
			public void Clear_Save()
			{
				// Writes GL.INT_TRUE or GL.INT_FALSE under the same key Clear_Load reads.
				PlayerPrefs.SetInt("StageInfo_" + chapter + "_AllClear", m_allClear == false ? GL.INT_FALSE : GL.INT_TRUE);
			}
			/// <summary>
			/// 스테이지 올클리어 판정
			/// <para>챕터 클리어 판정 실행</para>
			/// <para>참고 : 이 함수는 스테이지 리스틀 확인만 하기 때문에 각 스테이지가 아무리 업데이트 되어도 실제 파일에 저장하지 않는다.</para>
			/// </summary>
			/// <returns></returns>
			/// 
			public bool SetStageAllClearCheck()
			{
				// A single stage with a result of 0 or below makes the chapter not clear, and in
				// that case nothing is reported or saved.
				for (int i = 0; i < stage.Count; i++)
				{
					if (stage[i].result <= 0)
					{
						m_allClear = false;
						return m_allClear;
					}
				}
				// Reached only when every stage has a positive result, which includes a chapter
				// with no stages. The report, the flag and the save happen on every such call, not
				// just the first.
				GL.Inst.LoginMgr.Report_ChapterClear(chapter, null);
				m_allClear = true;
				Clear_Save();
				return m_allClear;
			}
		}

		/// <summary>
		/// One stage's rules plus its saved result. GetLastStageIndexArr and SetStageAllClearCheck
		/// treat a positive result as cleared, and AllStarGetCount adds it up.
		/// </summary>
		[Serializable]
		public class Stage
		{
			public int chpater;
			public int stage;
			//로드 결과.
			public int result;
			//파일로 로드.

			public int timeLimit;
			public int timePerPenalty;
			public int tutorialVNID;
			public int rewardVNID;
			public int finishVNID;

			public List<Utile.Enums.Card> startCardList = new List<Utile.Enums.Card>();

			public int penaltyCount;
			public int targetScore;
			public Utile.Enums.Card cardTarget;
			public int cardCount;

			//광고 출력시 사용
			public int clearADPercent;
			public int failADPercent;
			/// <summary>
			/// 기본 생성자 (Dic 할당 방식의 생성자가 필요하기 때문)
			/// </summary>
			public Stage() { }
			/// <summary>
			/// Dic 방식의 할당자 클리어,광고는 별도로 해야함.
			/// </summary>
			public Stage(int _chpater, Dictionary<string, string> _dic)
			{
				// Every key read here must exist or the indexer throws KeyNotFoundException.
				// int.Parse throws on empty or non-numeric text for every field except the three
				// VN IDs.
				chpater = _chpater;
				stage = int.Parse(_dic["stage"]);

				// -1 means no saved result. The constructor fills the ad percentages from the
				// dictionary, but the saved result still has to be loaded with ResultLoad.
				result = -1;

				timeLimit = int.Parse(_dic["timeLimit"]);
				timePerPenalty = int.Parse(_dic["timePerPenalty"]);
				// An empty string becomes -1, so a stage without a tutorial, reward or finish
				// scene stores -1.
				tutorialVNID = _dic["tutorialVNID"].Length > 0 ? int.Parse(_dic["tutorialVNID"]) : -1;
				rewardVNID = _dic["rewardVNID"].Length > 0 ? int.Parse(_dic["rewardVNID"]) : -1;
				finishVNID = _dic["finishVNID"].Length > 0 ? int.Parse(_dic["finishVNID"]) : -1;

				penaltyCount = int.Parse(_dic["penaltyCount"]);
				targetScore = int.Parse(_dic["targetScore"]);
				// Card values are cast straight from their integer text to the enum, so any
				// integer is accepted.
				cardTarget = (Utile.Enums.Card)int.Parse(_dic["cardTarget"]);
				cardCount = int.Parse(_dic["cardCount"]);

				clearADPercent = int.Parse(_dic["clearADPercent"]);
				failADPercent = int.Parse(_dic["failADPercent"]);

				// The list is comma-separated, so "2,3" adds two cards. An empty value gives one
				// empty string, and int.Parse throws on it.
				string[] tempStrings = _dic["startCardList"].Split(',');
				for (int i = 0; i < tempStrings.Length; i++)
				{
					startCardList.Add((Utile.Enums.Card)int.Parse(tempStrings[i]));
				}
			}

			/// <summary>
			/// The key embeds the chapter and stage numbers, so chapter 1 stage 4 uses
			/// StageInfo_1_4_Result. ResultLoad and ResultSave share it.
			/// </summary>
			private const string PLAYERPREFS_StageInfo = "StageInfo_{0}_{1}_Result";
			/// <summary>
			/// 로드 전용 함수.
			/// </summary>
			/// <returns></returns>
			public int ResultLoad()
			{
				// Assigns and returns in one step, so loading also updates the in-memory result.
				// It is -1 when nothing was saved.
				return result = PlayerPrefs.GetInt(string.Format(PLAYERPREFS_StageInfo, chpater, stage), -1);
			}
			/// <summary>
			/// 세이브 전용 '함수.
			/// </summary>
			/// <param name="_result"></param>
			public void ResultSave(int _result)
			{
				// Writes only to PlayerPrefs. The in-memory result stays unchanged until
				// ResultLoad runs again.
				PlayerPrefs.SetInt(string.Format(PLAYERPREFS_StageInfo, chpater, stage), _result);
			}
		}
		#endregion

		/// <summary>
		/// Positions in the chapter and stage lists, not chapter or stage numbers.
		/// SetNextStageIndex advances them, and GetChapterClearCheck and PercentADCheck read them.
		/// </summary>
		public int indexChapter;
		public int indexStage;

		/// <summary>
		/// Overlays saved progress onto the parsed JSON: every chapter's clear flag and every
		/// stage's result are reloaded from PlayerPrefs.
		/// </summary>
		public void DataSetting()
		{
			foreach (Chapter tempChapter in chapter)
			{
				tempChapter.Clear_Load();
				foreach (Stage tempStage in tempChapter.stage)
				{
					tempStage.ResultLoad();
				}
			}
		}

		public List<Chapter> chapter = new List<Chapter>();

		#region Method

		// 클리어 되도록 찾음.
		private int[] m_LastStageIndexArr = new int[2];
		/// <summary>
		/// Finds the first chapter not marked all clear (or the last chapter if all are), then the
		/// first stage in it with a result of 0 or below (or its last stage). With chapter 0 clear
		/// and chapter 1 results 3, 2, -1, -1, it returns {1, 2}.
		/// </summary>
		public int[] GetLastStageIndexArr()
		{
			// The index is written before the test, so when every chapter is all clear the last
			// index remains.
			for (int i = 0; i < chapter.Count; i++)
			{
				m_LastStageIndexArr[0] = i;
				if (chapter[i].AllClear == false)
				{
					break;
				}
			}

			for (int i = 0; i < chapter[m_LastStageIndexArr[0]].stage.Count; i++)
			{
				m_LastStageIndexArr[1] = i;
				// 결과가 클리어가 아니면.
				if (chapter[m_LastStageIndexArr[0]].stage[i].result <= 0)
				{
					break;
				}
			}

			// Returns the same array instance on every call, so a caller holding an earlier result
			// sees it change on the next call.
			return m_LastStageIndexArr;
		}

		/// <summary>
		/// <para>SetNextStageIndex</para>
		/// <para>다음 스테이지 인덱스 셋팅</para>
		/// </summary>
		/// <returns>값을 설정 했는지, 풀 스테이지 클리어가 되었는지 아닌지 체크</returns>
		public bool SetNextStageIndex()
		{
			// Moves to the next stage in the chapter, or else to the first stage of the next
			// chapter. With stage counts 5 and 3, (0,4) becomes (1,0), and (1,2) returns false
			// with the indexes unchanged.
			if (chapter[indexChapter].stage.Count > indexStage + 1)
			{
				indexStage++;
			}
			else
			{
				if (chapter.Count > indexChapter + 1)
				{
					indexChapter++;
					indexStage = 0;
				}
				else
				{
					// 스테이지 모든 클리어 
					return false;
				}
			}

			// True means the indexes now point at an existing stage. False means the current stage
			// was the last one of the last chapter.
			return true;
		}

		/// <summary>
		/// 챕터 클리어 되 었는지 조사.
		/// <para>현재 챕터 기준으로 자신이 마지막 스테이지인지 확인</para>
		/// </summary>
		/// <returns></returns>
		public bool GetChapterClearCheck()
		{
			// True only for a chapter not yet marked all clear whose current stage is its last,
			// such as indexStage 4 of 5 stages. An already cleared chapter always gives false.
			if (!chapter[indexChapter].AllClear)
			{
				if (chapter[indexChapter].stage.Count - 1 <= indexStage)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// 광고 띄울 %
		/// </summary>
		/// <param name="_result"></param>
		public bool PercentADCheck(Utile.Enums.GameResult _result)
		{
			// Results other than Clear and Failed leave the chance at 0, so they never show an ad.
			int chance = 0;
			if (_result == Utile.Enums.GameResult.Clear)
			{
				chance = chapter[indexChapter].stage[indexStage].clearADPercent;
			}
			else if (_result == Utile.Enums.GameResult.Failed)
			{
				chance = chapter[indexChapter].stage[indexStage].failADPercent;
			}

			// Random.Range with int arguments excludes the maximum, so the roll is 1 to 99. A
			// chance of 50 succeeds on 50 of 99 rolls, and a chance of 99 or more always succeeds.
			if (UnityEngine.Random.Range(1, 100) <= chance)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// 모든 스타의 개수가 보유하고 있는 스타 갯수와 일치하면 보상.
		/// </summary>
		/// <returns></returns>
		public int AllStarGetCount()
		{
			// Adds only positive results across all stages, so unplayed stages at -1 and results
			// of 0 add nothing. Two stages at 3 and 2 give 5.
			int totalCount = 0;
			for (int i = 0; i < chapter.Count; i++)
			{
				for (int y = 0; y < chapter[i].stage.Count; y++)
				{
					if(chapter[i].stage[y].result > 0)
					{
						totalCount += chapter[i].stage[y].result;
					}
				}
			}

			return totalCount;
		}

		/// <summary>
		/// One key per tutorial VN ID. A stored value other than 0 means that tutorial was already
		/// opened.
		/// </summary>
		private const string PLAYERPREFS_TutorialOpen = "TutorialOpen_{0}";
		/// <summary>
		/// Holds one pending tutorial ID between GetTutorialOpenCheck and TutorialOpenSave. -1
		/// means nothing is pending.
		/// </summary>
		private int tutorialOpen_VNID = -1;
		/// <summary>
		/// 튜토리얼 오픈 체크
		/// </summary>
		/// <param name="_vnID"></param>
		public bool GetTutorialOpenCheck(int _vnID)
		{
			// An ID of 0 or below means there is no tutorial, so the check returns true and
			// records nothing.
			if (_vnID > 0)
			{
				// A missing key reads as 0, so a tutorial never saved returns false and its ID is
				// kept for TutorialOpenSave. Only the latest such ID is kept.
				if (PlayerPrefs.GetInt(string.Format(PLAYERPREFS_TutorialOpen, _vnID), 0) == 0)
				{
					tutorialOpen_VNID = _vnID;
					return false;
				}
			}

			return true;
		}

		/// <summary>
		/// 저장 유무는 퀘스트 완료시 까지 지연 됨. 이유는 튜토리얼을 제대로 들은 이후에 실행 되어야하기 때문에.
		/// </summary>
		public void TutorialOpenSave()
		{
			if (tutorialOpen_VNID > 0)
			{
				// Stores the ID itself, which is positive and so non-zero, then clears the pending
				// ID so a second call does nothing.
				PlayerPrefs.SetInt(string.Format(PLAYERPREFS_TutorialOpen, tutorialOpen_VNID), tutorialOpen_VNID);
				tutorialOpen_VNID = -1;
			}
		}

		#endregion Method
	}

	/// <summary>
	/// 	<para>VNDataInfo</para>
	/// </summary>
	[Serializable]
	public class VNDataInfo
	{
		/// <summary>
		/// Plain serializable row pairing a chapter and stage with a clear flag and its three VN
		/// IDs.
		/// </summary>
		[Serializable]
		public struct Data
		{
			public int chapter;
			public int stage;
			public bool clear;
			public int tutorialVNID;
			public int rewardVNID;
			public int finishVNID;
		}
	}

	#region VisualNovel
	/// <summary>
	/// 	<para>VisualNovelSceneData</para>
	/// 	<para>시나리오 정보(세이브용) 모든 Json 구조체는 이런식으로 구성</para>
	/// </summary>
	[Serializable]
	public class VisualNovelSceneData
	{
		#region VisualNovelSceneData
		/// <summary>
		/// GetSceneData fills this class from scene bundle text with JsonUtility, so these names
		/// and those of the nested row classes must match the JSON keys.
		/// </summary>
		public List<LogData> SceneDataList;
		/// <summary>
		/// Keeps -1 when the JSON has no ResCode key.
		/// </summary>
		public int ResCode = -1;
		#endregion

		#region LogData
		[Serializable]
		public class LogData
		{
			public int SceneID;			//Key, AI
			public int VisualNovelID;	//CT_VisualNovel_Basic 테이블 ID
			public short SceneMode;		//표시 모드

			public string BGImageName;	//배경 이미지명
			public short BGEffectType;	//배경 표시 이펙트
			public string BGSoundName;	//배경 사운드 명

			public short MapBundleType;	//배경 이미지 번들 타입
			public string MapImageName;	//지도 이미지명
			public int MapStartPosX;	//지도 시작 위치X
			public int MapStartPosY;	//지도 시작 위치Y
			public int MapEndPosX;		//지도 종료 위치X
			public int MapEndPosY;		//지도 종료 위치Y
			public float MapMoveTime;	//이동에 걸리는 시간
			public float MapStartScale;	//시작 사이즈
			public float MapEndScale;	//종료 사이즈
			public float MapScaleTime;	//사이즈 변경에 걸리는 시간

			public string TitleName;	//타이틀명

			[Serializable]
			public class MapEffect
			{
				//CT_VisualNovel_MapEffect 테이블
				public int EffectPosition;	//이펙트 표시 위치
				public int StatusType;		//상태
			}
			public List<MapEffect> MapEffectList;

			public string ScriptContent1;	//첫 줄 보여질 내용
			public string ScriptContent2;	//둘 줄 보여질 내용
			public string ScriptContent3;	//셋 줄 보여질 내용
			public string ContentBGName;	//내용 배경명
			public short ContentEffect1Type;	//첫 줄 보여질 연출 방식
			public short ContentEffect2Type;	//둘 줄 보여질 연출 방식
			public short ContentEffect3Type;	//셋 줄 보여질 연출 방식
			public float ContentNextTime;	//다음으로 넘어가는 시간

			[Serializable]
			public class SceneBranc
			{
				//CT_VisualNovel_SceneBranch 테이블
				public int NodeID;				//노드 ID
				public int NextSceneID;			//다음 시나리오 ID
				public long NextBattleLongID;	//BattleStage 아이디
				public long NodeContentsFmID;	//분기 선택지 텍스트 FID
			}
			public List<SceneBranc> SceneBranchList;

			[Serializable]
			public class SceneEffect
			{
				//CT_VisualNovel_SceneEffect 테이블
				public int EffectOrder;		//연출 순서
				public string EffectName;	//이펙트 명
				public float EffectPosX;	//이펙트 위치X
				public float EffectPosY;	//이펙트 위치Y
				public float EffectDelay;	//딜레이 시간
				public int EffectType;		//이펙트 타입
				public int FadeInOutType;	//페이드 인아웃 타입
				public string SoundName;	//사운드명
				public int EffectStretch;	//이펙트 늘림 플래그
			}
			public List<SceneEffect> SceneEffectList;

			[Serializable]
			public class SceneReward
			{
				//CT_VisualNovel_SceneReward 테이블
				public int RewardType;		//리워드 타입
				public int RewardCount;		//리워드 수량
				public int RewardTarget;	//리워드 대상(카드 ex)
				public int ReplaceTarget;	//교체 대상
			}
			public List<SceneReward> SceneRewardList;

			[Serializable]
			public class SceneCharacter
			{
				//CT_VisualNovel_SceneCharacter 테이블
				public short CharacterOrder;//등장 순서
				public int CharacterID;		//캐릭터 아이디
				public short CharacterType;	//캐릭터 분류
				public short CharacterPos;	//캐릭터 위치
				public short FadeInOutType;	//페이드 인아웃 타입
			}
			public List<SceneCharacter> SceneCharacterList;

			public int HeroID;				//CT_VisualNovel_Character 캐릭터 아이디
			public string HeroSpriteExtend;	//캐릭터 접미사
			public string HeroName;			//캐릭터 이름(이름이 보여져야 하는 경우, 아닐 경우 '' 는 없치고 null을 입력)
			public string HeroFGName;		//캐릭터 큰 초상화
			public int HeroShowEffectType;	//등장 연출 방식
			public string HeroEffectName;	//등장 이펙트명
			public float EffectPosX;		//이펙트X
			public float EffectPosY;		//이펙트Y
		}
		#endregion
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_Basic</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_Basic
	{
		/// <summary>
		/// One novel row. The four Description fields hold its localized text, and Category links
		/// it to a category row.
		/// </summary>
		[Serializable]
		public class Data
		{
			public int VisualNovelID;
			public int StartSceneID;
			public long DescriptionFmID;
			public string Description;
			public string DescriptionEN;
			public string DescriptionFR;
			public string DescriptionES;
			public int Category;
			public short Order;
			public string ProfileSpriteName;
		}
		public List<Data> data;

		/// <summary>
		/// Maps VisualNovelID to Category, filled by SetDic after the table is parsed.
		/// FindCategoryID here and RewardVNData.FindCategoryID read it.
		/// </summary>
		public Dictionary<int, int> dic_VNID_Category = new Dictionary<int, int>();
		public void SetDic()
		{
			// Builds the map only once. A non-empty map is left as it is, and a null data list or
			// null map skips the build.
			if (data != null && dic_VNID_Category != null && dic_VNID_Category.Count <= 0)
			{
				for (int i = 0; i < data.Count; i++)
				{
					dic_VNID_Category.Add(data[i].VisualNovelID, data[i].Category);
				}
			}
		}

		/// <summary>
		/// 프로필 이미지 명 찾기
		/// </summary>
		/// <param name="_vnID"></param>
		/// <returns></returns>
		public string GetProfileSpriteName(int _vnID)
		{
			// Linear scan returning the sprite name of the first matching row. It returns
			// string.Empty when no row matches or data is null.
			if(data != null)
			{
				for (int i = 0; i < data.Count; i++)
				{
					if(data[i].VisualNovelID == _vnID)
					{
						return data[i].ProfileSpriteName;
					}
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// 비쥬얼 노벨 ID로 카테로리 ID 찾기.
		/// </summary>
		/// <param name="_vnID"></param>
		/// <returns></returns>
		public int FindCategoryID(int _vnID)
		{
			// Returns -1 when the ID is absent, which is also the case before SetDic has run.
			int result = -1;
			if(dic_VNID_Category != null)
			{
				if(dic_VNID_Category.ContainsKey(_vnID))
				{
					result = dic_VNID_Category[_vnID];
				}
			}

			return result;
		}
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_Category</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_Category
	{
		[Serializable]
		public class Data
		{
			public int CategoryID;
			public long CategoryTitleFmID;
			public string CategoryTitle;
			public string CategoryTitleEN;
			public string CategoryTitleFR;
			public string CategoryTitleES;
			public long SubTitleFmID;
			public string SubTitle;
			public string SubTitleEN;
			public string SubTitleFR;
			public string SubTitleES;
			public long DescriptionFmID;
			public string Description;
			public string DescriptionEN;
			public string DescriptionFR;
			public string DescriptionES;
			public string ProfileSpriteName;
			public sbyte MainQuestFlag;
			public int MissionID;
		}
		public List<Data> data;
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_Character</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_Character
	{
		[Serializable]
		public class Data
		{
			public int CharacterID;
			public long CharacterNameFmID;
			public string CharacterName;
			public string CharacterNameEN;
			public string CharacterNameFR;
			public string CharacterNameES;
			public string CharacterAtlasName;
			public string CharacterHeadName;
			public string CharacterBodyName;
			public string CharacterEffectName;
			public float HeadPosX;
			public float HeadPosY;
			public float EffectPosX;
			public float EffectPosY;
		}
		public List<Data> data;
	}
	
	/// <summary>
	/// 	<para>CT_VisualNovel_MapType</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_MapType
	{
		[Serializable]
		public class Data
		{
			public int StatusType;
			public string ColorValue;
		}
		public List<Data> data;
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_NPC</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_NPC
	{
		[Serializable]
		public class Data
		{
			public short NPCID;
			public long NPCNameFmID;
			public string NPCName;
			public string NPCNameEN;
			public string NPCNameFR;
			public string NPCNameES;
		}
		public List<Data> data;
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_SceneBranch</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_SceneBranch
	{
		[Serializable]
		public class Data
		{
			public int SceneID;
			public short NodeID;
			public int NextSceneID;
			public int NextBattleLongID;
			public long NodeContentsFmID;
			public string NodeContents;
			public string NodeContentsEN;
			public string NodeContentsFR;
			public string NodeContentsES;
		}
		public List<Data> data;

		/// <summary>
		/// <para>dataDicList</para>
		/// <para>Key : SceneID</para>
		/// <para>Value : NodeID</para>
		/// </summary>
		public Dictionary<int, List<Data>> dataDicList = new Dictionary<int, List<Data>>();
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_SceneCharacter</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_SceneCharacter
	{
		[Serializable]
		public class Data
		{
			public int SceneID;
			public short CharacterOrder;
			public int CharacterID;
			public short CharacterType;						// 캐릭터의 타입 
			public short CharacterPos;
			public short FadeInOutType;
		}
		public List<Data> data;

		/// <summary>
		/// <para>dataDicList</para>
		/// <para>Key : SceneID</para>
		/// <para>Value : NodeID</para>
		/// </summary>
		public Dictionary<int, List<Data>> dataDicList = new Dictionary<int, List<Data>>();
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_SceneData</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_SceneData
	{
		[Serializable]
		public class Data
		{
			public int SceneID;
			public int VisualNovelID;
			public short SceneMode;
			public string BGImageName;
			public short BGEffectType;
			public string BGSoundName;
			public short MapBundleType;						// 지도 이미지 번들 타입 
			public string MapImageName;
			public int MapStartPosX;
			public int MapStartPosY;
			public int MapEndPosX;
			public int MapEndPosY;
			public float MapMoveTime;
			public float MapStartScale;
			public float MapEndScale;
			public float MapScaleTime;
			public string TitleName;
			public int HeroID;
			public string HeroSpriteExtend;
			public string HeroName;
			public string HeroFGName;
			public short HeroShowEffectType;
			public string HeroEffectName;
			public float EffectPosX;
			public float EffectPosY;
			public string ScriptContent1;
			public string ScriptContent2;
			public string ScriptContent3;
			public string ContentBGName;
			public short ContentEffect1Type;
			public short ContentEffect2Type;
			public short ContentEffect3Type;
			public float ContentNextTime;
		}
		public List<Data> data;

		/// <summary>
		/// <para>dataDicList</para>
		/// <para>Key : SceneID</para>
		/// <para>Value : NodeID</para>
		/// </summary>
		public Dictionary<int, List<Data>> dataDicList = new Dictionary<int, List<Data>>();
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_SceneEffect</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_SceneEffect
	{
		[Serializable]
		public class Data
		{
			public int SceneID;
			public short EffectOrder;
			public string EffectName;
			public float EffectPosX;
			public float EffectPosY;
			public float EffectDelay;
			public short EffectType;						// 연출 종류 
			public short FadeInOutType;
			public string SoundName;
			public int EffectStretch;						// 늘림 체크 
		}
		public List<Data> data;

		/// <summary>
		/// <para>dataDicList</para>
		/// <para>Key : SceneID</para>
		/// <para>Value : NodeID</para>
		/// </summary>
		public Dictionary<int, List<Data>> dataDicList = new Dictionary<int, List<Data>>();
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_SceneMapEffect</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_SceneMapEffect
	{
		[Serializable]
		public class Data
		{
			public int SceneID;
			public int EffectPosition;
			public int StatusType;			// 상태 타입
		}
		public List<Data> data;

		/// <summary>
		/// <para>dataDicList</para>
		/// <para>Key : SceneID</para>
		/// <para>Value : NodeID</para>
		/// </summary>
		public Dictionary<int, List<Data>> dataDicList = new Dictionary<int, List<Data>>();
	}
	/// <summary>
	/// 	<para>CT_VisualNovel_SceneReward</para>
	/// </summary>
	[Serializable]
	public class CT_VisualNovel_SceneReward
	{
		[Serializable]
		public class Data
		{
			public int SceneID;
			public short RewardType;
			public int RewardCount;
			public int RewardTarget;
			public int ReplaceTarget;
		}
		public List<Data> data;

		/// <summary>
		/// <para>dataDicList</para>
		/// <para>Key : SceneID</para>
		/// <para>Value : NodeID</para>
		/// </summary>
		public Dictionary<int, List<Data>> dataDicList = new Dictionary<int, List<Data>>();
	}
	/// <summary>
	/// 	<para>GT_VisualNovel_NPCPoint</para>
	/// </summary>
	[Serializable]
	public class GT_VisualNovel_NPCPoint
	{
		[Serializable]
		public class Data
		{
			public long UserID;
			public short NPCID;				// NPC ID 
			public int PreferredPoint;		// 호감도 점수 
		}
		public List<Data> data;
	}
	/// <summary>
	/// 	<para>GT_VisualNovel_SceneLog</para>
	/// </summary>
	[Serializable]
	public class GT_VisualNovel_SceneLog
	{
		[Serializable]
		public class Data
		{
			public long UserID;
			public int VisualNovelID;		// 시나리오 ID
			public int SceneID;				// 씬 ID
			public short SceneMode;			// 씬 모드
			public short BranchNodeID;		// 브랜치 노드 ID
			public DateTime LoadingTime;
		}
		public List<Data> data;
	}
	#endregion



	/// <summary>
	/// 	<para>RewardVNData</para>
	/// 	<para>보상 비주얼 노벨 ID 목록.</para>
	/// </summary>
	public class RewardVNData
	{
		/// <summary>
		/// PlayerPrefs key under which the ID list is stored as the JSON of DataInfo.
		/// </summary>
		private const string PLAYERPREFS_dataInfo = "dataInfo";
		[Serializable]
		public struct DataInfo
		{
			public List<int> vnIDList;
		}

		/// <summary>
		/// Struct field. m_DataInfo returns a copy, but the copy shares the same vnIDList, so list
		/// changes show through both.
		/// </summary>
		private DataInfo dataInfo;

		public DataInfo m_DataInfo
		{
			get { return dataInfo; }
		}

		/// <summary>
		/// Saves the whole list every time, as JSON such as {"vnIDList":[3,7]}.
		/// </summary>
		public void SaveIDList()
		{
			string tempString = JsonUtility.ToJson(dataInfo);
			PlayerPrefs.SetString(PLAYERPREFS_dataInfo, tempString);
		}

		public void LoadIDList()
		{
			string tempString = PlayerPrefs.GetString(PLAYERPREFS_dataInfo, string.Empty);

			// An empty stored string means nothing has been saved yet, so an empty list is created
			// instead of parsing.
			if (tempString == string.Empty)
			{
				dataInfo.vnIDList = new List<int>();
			}
			else
			{
				dataInfo = JsonUtility.FromJson<DataInfo>(tempString);
			}
		}

		/// <summary>
		/// 	<para>AddID</para>
		/// </summary>
		/// <param name="_id"></param>
		public bool AddID(int _id)
		{
			// A duplicate ID is refused with false and nothing is saved. A new ID is added, the
			// list is sorted ascending and saved at once, so adding 5 to [3, 7] stores [3, 5, 7].
			for (int i = 0; i < dataInfo.vnIDList.Count; i++)
			{
				if(dataInfo.vnIDList[i] == _id)
				{
					return false;
				}
			}

			dataInfo.vnIDList.Add(_id);
			dataInfo.vnIDList.Sort();

			SaveIDList();

			return true;
		}

		/// <summary>
		/// <para>vnIDList 중복 체크 확인</para>
		/// </summary>
		/// <param name="_id"></param>
		/// <returns></returns>
		public bool FindID(int _id)
		{
			// Linear scan that returns true if the ID is stored.
			for (int i = 0; i < dataInfo.vnIDList.Count; i++)
			{
				if (dataInfo.vnIDList[i] == _id)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// 해당 비쥬얼 노벨이 정의된 CategoryID와 같다면.
		/// </summary>
		/// <param name="_categoryID"></param>
		/// <returns></returns>
		public bool FindCategoryID(int _categoryID)
		{
			// True when any stored novel ID maps to this category in VN_Basic.dic_VNID_Category.
			// IDs missing from the map are skipped, so the answer is false before SetDic has
			// filled it.
			for (int i = 0; i < m_DataInfo.vnIDList.Count; i++)
			{
				if(GL.Inst.LocalDataMgr.VN_Basic.dic_VNID_Category.ContainsKey(m_DataInfo.vnIDList[i]))
				{
					if(GL.Inst.LocalDataMgr.VN_Basic.dic_VNID_Category[m_DataInfo.vnIDList[i]] == _categoryID)
					{
						return true;
					}
				}
			}

			return false;
		}
	}

	/// <summary>
	/// 	<para>Item</para>
	/// </summary>
	[Serializable]
	public struct Item
	{
		/// <summary>
		/// Kept within 0 to 10. Both the getter and the setter clamp the value and save.
		/// </summary>
		[SerializeField] private int hammer;
		/// <summary>
		/// <para>Hammer</para>
		/// <para>해머</para>
		/// </summary>
		public int Hammer
		{
			// The getter also repairs an out-of-range value loaded from JSON and saves it, so
			// reading Hammer can write to PlayerPrefs.
			get
			{
				if (hammer > 10)
				{
					hammer = 10;
					SaveData();
				}
				else if (hammer < 0)
				{
					hammer = 0;
					SaveData();
				}
				return hammer;
			}
			set
			{
				// Clamps after assigning, so Hammer = 12 stores 10 and Hammer = -2 stores 0. Every
				// set saves, even when the value does not change.
				hammer = value;
				if (hammer < 0)
					hammer = 0;
				else if (hammer > 10)
					hammer = 10;

				SaveData();
			}
		}


		/// <summary>
		/// Follows the same pattern as hammer, with a range of 0 to 5.
		/// </summary>
		[SerializeField] private int clock;
		/// <summary>
		/// <para>Clock</para>
		/// <para>시계</para>
		/// </summary>
		public int Clock
		{
			get
			{
				if (clock > 5)
				{
					clock = 5;
					SaveData();
				}
				else if (clock < 0)
				{
					clock = 0;
					SaveData();
				}
				return clock;
			}
			set
			{
				clock = value;
				if (clock < 0)
					clock = 0;
				else if (clock > 5)
					clock = 5;

				SaveData();
			}
		}


		/// <summary>
		/// Serialized text copy of lastGetItemDate. SaveData refreshes it from the DateTime before
		/// writing, and LoadData parses it back.
		/// </summary>
		[SerializeField]
		private string lastGetItemDateText;
		/// <summary>
		/// Private and without SerializeField, so JsonUtility does not store it. It survives a save
		/// only through lastGetItemDateText.
		/// </summary>
		private System.DateTime lastGetItemDate;
		private const string itemSaveName = "Item";
		/// <summary>
		/// With nothing saved, starts at 3 hammers, 1 clock and a default DateTime, and saves that
		/// at once. Otherwise it replaces the whole struct with the stored JSON and rebuilds the
		/// date from its text.
		/// </summary>
		public void LoadData()
		{
			string tempString = PlayerPrefs.GetString(itemSaveName, string.Empty);

			if (tempString == null || tempString.Length < 1)
			{
				hammer = 3;
				clock = 1;
				// new DateTime() is the earliest DateTime value, so the first DayChangeCheck
				// against any real server date returns true.
				lastGetItemDate = new System.DateTime();
				SaveData();
			}
			else
			{
				// Assigning this replaces every field with the parsed values. lastGetItemDate
				// comes back at its default and is restored on the next line.
				this = JsonUtility.FromJson<Item>(tempString);
				// Parses the text that SaveData wrote with ToString. Both calls use the current
				// culture's date format.
				lastGetItemDate = DateTime.Parse(lastGetItemDateText);
			}
		}

		public void SaveData()
		{
			// The date is turned into text before serializing because JsonUtility only writes the
			// string field.
			lastGetItemDateText = lastGetItemDate.ToString();
			PlayerPrefs.SetString(itemSaveName, JsonUtility.ToJson(this));
		}

		/// <summary>
		/// Reloads the saved counts, then asks for the server time. The result arrives later in
		/// ServerTimeCallback.
		/// </summary>
		public void TodayItemGet()
		{
			LoadData();
			// Turning ServerTimeCallback into a delegate boxes a copy of this struct, so the
			// callback applies its changes through GL.Inst.LocalDataMgr.m_Item.
			GL.Inst.TimeMgr.SetServerTime(ServerTimeCallback);
		}

		/// <summary>
		/// 서버 타임 얻기 
		/// </summary>
		/// <param name="cbData"></param>
		private void ServerTimeCallback(CommonCBData cbData)
		{
			// When the server call fails, nothing changes and NetWorkSuccess receives false.
			if (GL.Inst.CheckNTCommonCBData(cbData))
			{
				ServerTimeCBData serverTimeCBData = cbData as ServerTimeCBData;
				DateTime newDate = serverTimeCBData.CurrServerTime;

				// Compares with the date held by the callback's copy, which LoadData set just
				// before the request.
				if(DayChangeCheck(lastGetItemDate, newDate))
				{
					// On a day change, adds one hammer through the setter, which caps it at 10 and
					// saves. The server date is then recorded and saved again.
					GL.Inst.LocalDataMgr.m_Item.Hammer++;
					GL.Inst.LocalDataMgr.m_Item.SetLastGetItemDate(newDate);
					GL.Inst.LocalDataMgr.m_Item.SaveData();
				}
				GL.Inst.NetWorkSuccess(true);
			}
			else
			{
				GL.Inst.NetWorkSuccess(false);
			}
		}

		/// <summary>
		/// 날짜가 바껴쓰면 반환.
		/// </summary>
		/// <param name="_oldDate"></param>
		/// <param name="_newDate"></param>
		/// <returns></returns>
		private bool DayChangeCheck(DateTime _oldDate, DateTime _newDate)
		{
			// True when the new date has a later year, a later month in the same year, or a later
			// day in the same month. The time of day is ignored, and an equal or earlier date
			// gives false.
			bool result = false;
			if (_oldDate.Year == _newDate.Year)
			{
				if (_oldDate.Month == _newDate.Month)
				{
					if (_oldDate.Day < _newDate.Day)
					{
						result = true;
					}
				}
				else
				{
					// A later month counts even when its day number is smaller, so moving from the
					// last day of one month to the first of the next is a change.
					if (_oldDate.Month < _newDate.Month)
					{
						result = true;
					}
				}
			}
			else
			{
				if (_oldDate.Year < _newDate.Year)
				{
					result = true;
				}
			}

			return result;
		}

		public void SetLastGetItemDate(DateTime _DateTime)
		{
			lastGetItemDate = _DateTime;
		}

		public void DebugLogShow()
		{
			Debug.Log(this.ToString());
		}

		public override string ToString()
		{
			// {0} is a newline, so each field goes on its own line.
			return string.Format("hammer : {1}{0}clock : {2}{0}lastGetItemDate : {3}{0}",
				"\n", // {0}
				hammer, // {1}
				clock, // {2}
				lastGetItemDate /*{3}*/ );
		}
	}



	/// <summary>
	/// 	<para>GameResultPopupInfo</para>
	/// </summary>
	public class GameResultPopupInfo
	{
		/// <summary>
		/// The caller fills these fields, and Show_GameResultPopup copies them into the popup.
		/// </summary>
		public int m_StarCount = 0;
		public int m_Score = 0;
		public float m_PlayingTime = 0;
		public Utile.Enums.GameResult m_PopupType;
		public bool m_Msg_ChapterClear = false;
		public System.Action<int> m_ButtonCallBack;
		public int m_vnID;
		public int m_chapterNumber;
		public int m_stageNumber;
		public bool m_luckyChanceCheck;
		public bool m_ReTry = false;

		/// <summary>
		/// The scene that opened the popup. Each Button_ method uses it once and then sets it to
		/// null.
		/// </summary>
		private SceneBase m_SceneBase;



		#region Main Method
		/// <summary>
		/// <para>Show_GameResultPopup</para>
		/// </summary>
		public void Show_GameResultPopup(SceneBase _sceneBase)
		{
			GameResultPopup tempPopup = GL.Inst.PopupMgr.ShowPopup<GameResultPopup>();
			tempPopup.m_StarCount = this.m_StarCount;
			tempPopup.m_Score = this.m_Score;
			tempPopup.m_PlayingTime = this.m_PlayingTime;
			tempPopup.PopupType = this.m_PopupType;
			tempPopup.m_Msg_ChapterClear = this.m_Msg_ChapterClear;
			// The popup reports presses to ResultPopupAction on this object, which reads
			// m_PopupType and m_SceneBase as they are at the time of the press.
			tempPopup.ButtonCallBack = ResultPopupAction;
			tempPopup.vnID = this.m_vnID;
			tempPopup.m_Orpheus_StageScene = null;
			tempPopup.chapterNumber = this.m_chapterNumber;
			tempPopup.stageNumber = this.m_stageNumber;
			tempPopup.luckyChanceCheck = this.m_luckyChanceCheck;
			tempPopup.m_ReTry = this.m_ReTry;
			tempPopup.reSizePopup = true;
			// Stored last. The button handlers do nothing until it is set.
			this.m_SceneBase = _sceneBase;
		}

		/// <summary>
		/// <para>ResultPopupAction</para>
		/// <para>팝업 상호작용 콜백</para>
		/// </summary>
		public void ResultPopupAction(int _choice)
		{
			// 0은 항상 종료.
			if (_choice == 0)
			{
				// Choice 0 returns to the main scene for Clear and Failed results.
				if (m_PopupType == Utile.Enums.GameResult.Clear || m_PopupType == Utile.Enums.GameResult.Failed)
				{
					Button_GameExit();
				}
				else if (m_PopupType == Utile.Enums.GameResult.LuckyChance)
				{

				}
			}
			else if (_choice == 1)	// 1은 다시하기.
			{
				// Choice 1 on Clear replays the same stage in score mode and otherwise moves to
				// the next stage. On Failed it replays, and on LuckyChance it exits.
				if (m_PopupType == Utile.Enums.GameResult.Clear)
				{
					if(GL.Inst.m_ScoreMode)
					{
						Button_GameRePlay();
						return;
					}
					GameNextCheck();
				}
				else if (m_PopupType == Utile.Enums.GameResult.Failed)
				{
					Button_GameRePlay();
				}
				else if (m_PopupType == Utile.Enums.GameResult.LuckyChance)
				{
					Button_GameExit();
				}
			}
			else if (_choice == 2)
			{
				if (m_PopupType == Utile.Enums.GameResult.Clear)
				{
					
				}
			}
		}

		#endregion



		#region Mehtod
		/// <summary>
		/// 게임 나감
		/// </summary>
		void Button_GameExit()
		{
			// The null check plus the reset after launching means a second press on the same popup
			// launches nothing.
			if (m_SceneBase == null)
				return;

			m_SceneBase.LaunchNextScene(GLEnum.SceneType.Orpheus_Main, false);
			m_SceneBase = null;
		}

		/// <summary>
		/// 게임 재플레이
		/// </summary>
		void Button_GameRePlay()
		{
			if (m_SceneBase == null)
				return;

			m_SceneBase.LaunchNextScene(GLEnum.SceneType.Orpheus_Stage, false);
			m_SceneBase = null;
		}

		/// <summary>
		/// 다음 스테이지로 이동.
		/// </summary>
		void GameNextCheck()
		{
			// SetNextStageIndex moves the shared indexes before the tutorial ID is read, so
			// tutorialVN belongs to the next stage.
			bool tempReulst = GL.Inst.LocalDataMgr.m_StageInfo.SetNextStageIndex();

			if (tempReulst)	// 아직 스테이지 남음.
			{
				int tutorialVN = GL.Inst.LocalDataMgr.m_StageInfo.chapter[GL.Inst.LocalDataMgr.m_StageInfo.indexChapter].stage[GL.Inst.LocalDataMgr.m_StageInfo.indexStage].tutorialVNID;
				// A positive tutorial ID sends the player into that visual novel instead of the
				// stage scene.
				if (tutorialVN > 0)
				{
					Button_TutorialVNSceneEnter(tutorialVN);
				}
				else
				{
					Button_GameEnter();
				}
			}
			else			// 끝.
			{
				// When no stage follows the last one, the player returns to the main scene.
				Button_GameExit();
			}
		}

		/// <summary>
		/// 게임 입성 (스테이지 변경) 
		/// </summary>
		void Button_GameEnter()
		{
			if (m_SceneBase == null)
				return;

			m_SceneBase.LaunchNextScene(GLEnum.SceneType.Orpheus_Stage, false);
			m_SceneBase = null;
		}

		/// <summary>
		/// 튜토리얼 게임 입성 (비쥬얼 노벨 스타트)
		/// </summary>
		void Button_TutorialVNSceneEnter(int _tutorialVNID)
		{
			if (m_SceneBase == null)
				return;

			// The mode is set before loading, so it is already in place when the load callback
			// launches the scene.
			GL.Inst.m_GameVNMode = GLEnum.GameVNMode.TutorialVN;

			GetSceneData(_tutorialVNID);

			// The scene is launched later from the load callback through
			// GL.Inst.SceneMgr.CurrScene, not through m_SceneBase.
			m_SceneBase = null;
		}

		/// <summary>
		/// <para>GetSceneData</para>
		/// </summary>
		void GetSceneData(int _visualNovelID)
		{
			// Resources 파일 경로
			string bundleName = string.Format("VisualNovelJson_{0}_{1}", GL.Inst.LocalDataMgr.GetLanguageText(), _visualNovelID);
			// For Korean and novel 12 the Resources path is
			// JsonAssetBundles/VN_SceneData/Android/VisualNovelJson_KR_12.
			string filePath = string.Format(@"JsonAssetBundles/VN_SceneData/{0}/{1}", LocalDataManager.GetPlatformText(), bundleName);
			// Used both as the BundleDataDic key and as the asset name inside the bundle, for
			// example vnSceneData_12.json. The language is not part of it.
			string keyName = "vnSceneData_" + _visualNovelID + ".json";

			GL.Inst.ShowLoadingPopup();

			Action<string> BundleLoadAction = (string _string) =>
			{
				// Runs at once on a cache hit or later from the coroutine. It parses the scene
				// JSON, passes it to that novel's ExtractVNSceneData, plays a button sound, sets
				// the novel as current, clears its log data and launches the VN scene.
				VisualNovelSceneData tempSceneData = JsonUtility.FromJson<VisualNovelSceneData>(_string);
				DM.Inst.VNDataMgr.GetVisualNovelData(_visualNovelID).ExtractVNSceneData(tempSceneData);
				GL.Inst.SoundMgr.PlayGlobalSound(GLEnum.SoundPlayType.OneShot, GLEnum.GlobalSound.EFM_ButtonNormal);
				DM.Inst.VNDataMgr.SetCurrVisualNovel(_visualNovelID, null, GL.Inst.SceneMgr.CurrSceneType);
				DM.Inst.VNDataMgr.ClearCurrVisualNovelLogData();
				// Launches from GL.Inst.SceneMgr.CurrScene because m_SceneBase was already
				// cleared.
				GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene, true);
			};

			GL.Inst.LocalDataMgr.VNBundleDataLoad(filePath, keyName, BundleLoadAction);
		}
		#endregion
	}

	/// <summary>
	/// Counts games played on the current local calendar day in PlayerPrefs. Constructing it resets
	/// the count when the saved day is not today.
	/// </summary>
	public class TodayGamePlay
	{
		private const string GamePlayToday = "GamePlayToday";
		private const string GamePlayCount = "GamePlayCount";

		private DateTime m_LastDate;
		public TodayGamePlay()
		{
			string tempStrDate = PlayerPrefs.GetString(GamePlayToday, string.Empty);
			// With no saved date the current time is used, which counts as today and keeps the
			// stored count.
			m_LastDate = tempStrDate == string.Empty ? DateTime.Now : DateTime.Parse(tempStrDate);

			var currDate = DateTime.Now;
			// Compares only day, month and year, so any earlier time on the same date keeps the
			// count.
			if (m_LastDate.Day == currDate.Day &&
				m_LastDate.Month == currDate.Month &&
				m_LastDate.Year == currDate.Year)
			{
				// 똑같음
			}
			else
			{
				// 다음 날
				m_LastDate = DateTime.Now;
				// Any other stored date, earlier or later, resets the count to 0 and moves the
				// date to now.
				PlayCount = 0;
			}
			// The date is written on every construction, so the first run stores today.
			PlayerPrefs.SetString(GamePlayToday, m_LastDate.ToString());
		}

		public DateTime LastDate
		{
			get { return m_LastDate; }
		}

		public int PlayCount
		{
			// Reads and writes PlayerPrefs directly with no cached copy, so PlayCount++ reads,
			// adds one and writes back.
			get { return PlayerPrefs.GetInt(GamePlayCount, 0); }
			private set { PlayerPrefs.SetInt(GamePlayCount, value); }
		}

		public void AddPlayCount()
		{
			PlayCount++;
		}

		public bool GetRandomCheckAD()
		{
			int value = PlayCount;

			// Fewer than 5 plays never shows an ad. From 5 on, each call has a one-in-two chance.
			if (value >= 5)
			{
				// Random.Range(0, 2) returns 0 or 1, so this is a coin flip. On success the count
				// resets, so the next ad needs 5 more plays.
				if (UnityEngine.Random.Range(0, 2) > 0)
				{
					PlayCount = 0;
					return true;
				}
			}
			return false;
		}
	}

	/// <summary>
	/// Numbers KR, EN, FR and ES from 0, in the same order and with the same codes as
	/// GetLanguageText, and uses -1 for None.
	/// </summary>
	public enum VNLanguage
	{
		None = -1,
		KR = 0,
		EN = 1,
		FR = 2,
		ES = 3,
	}
}
