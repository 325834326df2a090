// Stand-in for the game's server (not the server): answers the protocols the game calls at
// http://127.0.0.1:<port>/AppRanking/main.do. A request body is SecurityUtil.Encrypt(JSON) with
// "ProtocolID"; the reply is SecurityUtil.Encrypt(CompressUtil.Compress(JSON)) with "ResCode" (0,
// or 99 for a protocol it does not answer) and the fields that the protocol's ProcessResponse
// reads, computed from the request and a small state kept in memory. A GET under /AppRanking/
// gets ServerConfig.json and the files it names (server descriptions, language files).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;

public sealed class GameServer : IDisposable
{
	public const string PATH = "/AppRanking/main.do";
	private const string TIME_FORMAT = "yyyy-MM-dd HH:mm:ss";
	private const int CODE_DATA_VERSION = 1;
	private const int RANKING_SIZE = 50;
	private const string ROOT = "/AppRanking/";
	private const int LANGUAGE_VERSION = 1;

	private readonly HttpListener m_Listener = new HttpListener();
	private readonly object m_Lock = new object();

	// Ranked play: issued tokens (token -> game ID) and each player's best score, by game ID.
	private int m_TokenCount;
	private readonly Dictionary<string, string> m_Tokens = new Dictionary<string, string>();
	private readonly Dictionary<string, Dictionary<string, object>> m_Scores = new Dictionary<string, Dictionary<string, object>>();

	// Visual novels: the one last asked about takes the scene logs posted after it.
	private int m_CurrVisualNovelID;
	private readonly Dictionary<int, List<Dictionary<string, object>>> m_SceneLogs = new Dictionary<int, List<Dictionary<string, object>>>();
	private readonly Dictionary<int, GLEnum.VNSceneMode> m_SceneModes = new Dictionary<int, GLEnum.VNSceneMode>();

	// Quests: the table (as QuestCodeData sends it; a mission without a story has VisualNovelID -1;
	// texts are format codes of the story tables: the title, the mission's title, a description
	// that is also the mission's message) and the player's ordered quests.
	private static readonly (int QuestID, GLEnum.QuestType Type, int MissionID, int VisualNovelID, bool GoldCondition, long TitleFmID, long MissionTitleFmID, long DescriptionFmID)[] QUEST_TABLE =
	{
		(1, GLEnum.QuestType.Main, 101, 1, false, 1001, 1002, 1003),
		(2, GLEnum.QuestType.Daily, 201, -1, true, 4001, 2001, 4001),
		(3, GLEnum.QuestType.Main, 301, -1, false, 1011, 1012, 1013),
	};
	private readonly List<Dictionary<string, object>> m_Quests = new List<Dictionary<string, object>>();

	// The languages served (SupportLang), each with its server description and the texts of its
	// language file: the quest list's (section, tag, tab of a multi section, text per language).
	private static readonly string[] LANGUAGES = { "English", "Korean" };
	private static readonly string[] SERVER_DESC = { "The game server stand-in on this machine.", "이 기기의 게임 서버 대역입니다." };
	private static readonly (string Section, string Tag, string Tab, string[] Text)[] LANGUAGE_TEXTS =
	{
		("PopupTitle", "QuestListPopup", null, new[] { "Quests", "퀘스트" }),
		("PopupTabTitle", "QuestListPopup", "0", new[] { "Main", "메인" }),
		("PopupTabTitle", "QuestListPopup", "1", new[] { "Daily", "일일" }),
		("PopupTabTitle", "QuestListPopup", "2", new[] { "Weekly", "주간" }),
		("PopupTipString", "QuestListPopup", "0", new[] { "Follow the main quests to uncover the gods' story.", "메인 퀘스트를 따라 신들의 이야기를 밝혀내세요." }),
		("PopupTipString", "QuestListPopup", "1", new[] { "Daily quests renew every day. Don't miss the rewards!", "일일 퀘스트는 매일 새로 갱신됩니다. 보상을 놓치지 마세요!" }),
		("PopupTipString", "QuestListPopup", "2", new[] { "Weekly quests renew every week.", "주간 퀘스트는 매주 새로 갱신됩니다." }),
		("ButtonString", "Accept", null, new[] { "Accept", "수락" }),
		("ButtonString", "Progress", null, new[] { "In Progress", "진행 중" }),
		("ButtonString", "Invalid", null, new[] { "Expired", "기간 만료" }),
		("ButtonString", "Reward", null, new[] { "Claim", "보상 받기" }),
		("ButtonString", "Rewarded", null, new[] { "Claimed", "받기 완료" }),
		("ButtonString", "QuestMain", null, new[] { "Main", "메인" }),
		("ButtonString", "QuestDaily", null, new[] { "Daily", "일일" }),
		("ButtonString", "QuestCondNormal", null, new[] { "Challenge", "도전" }),
		("MessageString", "QuestNoRewardMessage", null, new[] { "No reward", "보상 없음" }),
		("MessageString", "NoInfoQuestListMessage", null, new[] { "No quests right now.", "지금은 퀘스트가 없습니다." }),
	};

	/// <summary>Port 0 takes a free one.</summary>
	public GameServer(int port)
	{
		if (port == 0)
		{
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
		}
		Port = port;
		m_Listener.Prefixes.Add("http://127.0.0.1:" + port + "/");

		string now = Now();
		GLEnum.QuestProgressType[] startStates = { GLEnum.QuestProgressType.New, GLEnum.QuestProgressType.New, GLEnum.QuestProgressType.Reward };
		for (int i = 0; i < QUEST_TABLE.Length; i++)
		{
			m_Quests.Add(new Dictionary<string, object>
			{
				{ "OrderedID", 1001L + i }, { "QuestID", QUEST_TABLE[i].QuestID }, { "MissionID", QUEST_TABLE[i].MissionID },
				{ "ProgressType", (int)startStates[i] }, { "QuestCreatedTime", now }, { "MissionStartTime", now }, { "MissionEndTime", now },
				{ "EndConditionList", QUEST_TABLE[i].GoldCondition ? new List<object> { new Dictionary<string, object> { { "ConditionID", 1 }, { "ConditionCount", 0 }, { "ConditionData", "" } } } : new List<object>() },
			});
		}
	}

	public int Port { get; }
	public string Url { get { return "http://127.0.0.1:" + Port + PATH; } }
	/// <summary>When set, a request from any other client version is refused with ResCode 2.</summary>
	public string RequiredClientVersion { get; set; }

	public void Start()
	{
		m_Listener.Start();
		Task.Run(Listen);
	}

	public void Dispose()
	{
		if (m_Listener.IsListening) m_Listener.Stop();
		m_Listener.Close();
	}

	private async Task Listen()
	{
		while (m_Listener.IsListening)
		{
			HttpListenerContext context;
			try { context = await m_Listener.GetContextAsync(); }
			catch (Exception) { return; }
			_ = Task.Run(() => Serve(context));
		}
	}

	private void Serve(HttpListenerContext context)
	{
		try
		{
			string path = context.Request.Url.AbsolutePath;
			string file = context.Request.HttpMethod == "GET" ? File(path) : null;
			if (file != null)
			{
				Write(context, 200, Encoding.UTF8.GetBytes(file));
				return;
			}
			if (context.Request.HttpMethod != "POST" || path != PATH)
			{
				Write(context, 404, new byte[0]);
				return;
			}

			MemoryStream body = new MemoryStream();
			context.Request.InputStream.CopyTo(body);
			Dictionary<string, object> request;
			try { request = JsonUtil.ByteArrayToJsonObject(SecurityUtil.Decrypt(body.ToArray())); }
			catch (CryptographicException) { request = null; }
			if (request == null)
			{
				Write(context, 400, new byte[0]);
				return;
			}

			Dictionary<string, object> reply;
			lock (m_Lock)
			{
				reply = Answer(request);
			}
			Write(context, 200, SecurityUtil.Encrypt(CompressUtil.Compress(JsonUtil.JsonObjectToByteArray(reply))));
		}
		catch (Exception ex)
		{
			Console.Error.WriteLine(ex);
			try { Write(context, 500, new byte[0]); } catch (Exception) { }
		}
	}

	private static void Write(HttpListenerContext context, int status, byte[] data)
	{
		context.Response.StatusCode = status;
		context.Response.ContentLength64 = data.Length;
		context.Response.OutputStream.Write(data, 0, data.Length);
		context.Response.Close();
	}

	private Dictionary<string, object> Answer(Dictionary<string, object> request)
	{
		if (RequiredClientVersion != null && JsonUtil.GetStringValue(request, "ClientVersion") != RequiredClientVersion)
		{
			return Reply(2, "ResMessage", "This client version is no longer served.", "ClientVersion", RequiredClientVersion, "MarketURL", "market://details?id=game");
		}

		int protocolID = JsonUtil.GetIntValue(request, "ProtocolID");
		switch (protocolID)
		{
			case HeaderIDs.CreateSession:
				return Reply(0, "LastClientVersion", JsonUtil.GetStringValue(request, "ClientVersion"), "NoticeID", 0);
			case HeaderIDs.CheckSession:
			case HeaderIDs.UserInfo:
			case HeaderIDs.ArmUnitCodeData:
			case HeaderIDs.VIPInfoCodeData:
				return Reply(0);
			case HeaderIDs.LinkAccountID:
				return Reply(0, "LinkResCode", 0, "LoginType", JsonUtil.GetIntValue(request, "LoginType"));
			case HeaderIDs.ServerTime:
				return Reply(0, "CurrServerTime", Now());
			case HeaderIDs.CodeDataHashList:
				return Reply(0, "CodeDataVersion", CODE_DATA_VERSION);
			case HeaderIDs.ManageInfoCodeData:
				return Reply(0, "NickNameAliasString", "[player]");
			case HeaderIDs.QuestCodeData:
				return Reply(0, "MainStartIntroList", new List<object>(), "QuestDataList", QuestDataList());
			case HeaderIDs.AccessToken:
				return AccessToken(request);
			case HeaderIDs.ServerScoreUpload:
				return ServerScoreUpload(request);
			case HeaderIDs.ServerScoreList:
				return ServerScoreList(request);
			case HeaderIDs.QuestList:
				return Reply(0, "QuestDataList", QuestDataList(), "UserQuestList", m_Quests.Cast<object>().ToList());
			case HeaderIDs.QuestProgressOrder:
				return QuestProgressOrder(request);
			case HeaderIDs.QuestProgressEnd:
				return QuestProgressEnd(request);
			case HeaderIDs.VisualNovelLogList:
				m_CurrVisualNovelID = JsonUtil.GetIntValue(request, "VisualNovelID");
				return Reply(0, "LogDataList", SceneLog(m_CurrVisualNovelID).Cast<object>().ToList());
			case HeaderIDs.VisualNovelSceneDataList:
				m_CurrVisualNovelID = JsonUtil.GetIntValue(request, "VisualNovelID");
				return Reply(0, "SceneDataList", SceneDataList(m_CurrVisualNovelID));
			case HeaderIDs.VisualNovelSceneLog:
				return VisualNovelSceneLog(request);
			case HeaderIDs.VNChangeNickName:
				int nickLength = JsonUtil.GetStringValue(request, "NickName").Trim().Length;
				return Reply(0, "ChangeResCode", nickLength < 2 || nickLength > 12 ? 2 : 0);
			case HeaderIDs.VNChangeTerrName:
				int nameLength = JsonUtil.GetStringValue(request, "TerritoryName").Trim().Length;
				return Reply(0, "ChangeResCode", nameLength < 1 || nameLength > 12 ? 1 : 0);
			case HeaderIDs.VNChangeUserSymbol:
				bool invalid = new[] { "MarkID", "MarkColorID", "FlagID", "FlagColorID" }.Any(key => JsonUtil.GetIntValue(request, key) < 0);
				return Reply(0, "ChangeResCode", invalid ? 1 : 0);
			default:
				return Reply(99, "ResMessage", "Unknown protocol " + protocolID + ".");
		}
	}

	private Dictionary<string, object> AccessToken(Dictionary<string, object> request)
	{
		string token = "T" + (++m_TokenCount).ToString("D6");
		m_Tokens[token] = JsonUtil.GetStringValue(request, "GameID");
		// The score a play must beat to enter a full ranking.
		List<Dictionary<string, object>> ranking = Ranking();
		long guideLinePoint = ranking.Count < RANKING_SIZE ? 0 : (long)ranking[RANKING_SIZE - 1]["GamePoint"];
		return Reply(0, "FuncResCode", 0, "AccessToken", token, "GuideLinePoint", guideLinePoint, "StartTime", Now());
	}

	private Dictionary<string, object> ServerScoreUpload(Dictionary<string, object> request)
	{
		string gameID = JsonUtil.GetStringValue(request, "GameID");
		string token = JsonUtil.GetStringValue(request, "AccessToken");
		string owner;
		if (!m_Tokens.TryGetValue(token, out owner) || owner != gameID)
		{
			return Reply(1, "ResMessage", "The access token is not valid.");
		}
		m_Tokens.Remove(token);

		long gamePoint = JsonUtil.GetLongValue(request, "GamePoint");
		Dictionary<string, object> best;
		if (!m_Scores.TryGetValue(gameID, out best) || gamePoint > (long)best["GamePoint"])
		{
			m_Scores[gameID] = new Dictionary<string, object>
			{
				{ "GameID", gameID }, { "UserName", JsonUtil.GetStringValue(request, "UserName") }, { "GamePoint", gamePoint },
				{ "Comment", JsonUtil.GetStringValue(request, "Comment") }, { "EndTime", JsonUtil.GetStringValue(request, "EndTime") },
			};
		}
		return Reply(0);
	}

	private Dictionary<string, object> ServerScoreList(Dictionary<string, object> request)
	{
		int startNum = JsonUtil.GetIntValue(request, "StartNum");
		int listCount = JsonUtil.GetIntValue(request, "ListCount");
		List<object> rankingList = Ranking().Skip(Math.Max(startNum, 0)).Take(Math.Max(listCount, 0))
			.Select((entry, i) => (object)new Dictionary<string, object>(entry) { { "Rank", Math.Max(startNum, 0) + i + 1 } }).ToList();
		return Reply(0, "StartNum", startNum, "ListCount", listCount, "RankingList", rankingList);
	}

	/// <summary>Best score first; equal scores keep the order they were first uploaded in.</summary>
	private List<Dictionary<string, object>> Ranking()
	{
		return m_Scores.Values.OrderByDescending(entry => (long)entry["GamePoint"]).ToList();
	}

	/// <summary>
	/// Ordered: a new quest is taken on; it is done (Reward) at once when its mission has no
	/// visual novel or that story's log has ended, and an ordered quest is done when ordered again
	/// (the story calls it at its end). Abandon drops the quest. Anything else is an invalid target.
	/// A reply of 0 carries the changed quest as a one-entry UserQuestList.
	/// </summary>
	private Dictionary<string, object> QuestProgressOrder(Dictionary<string, object> request)
	{
		GLEnum.QuestProgressType ordered = (GLEnum.QuestProgressType)JsonUtil.GetIntValue(request, "QuestProgressType");
		Dictionary<string, object> quest = FindQuest(JsonUtil.GetLongValue(request, "OrderedID"));
		GLEnum.QuestProgressType state = quest == null ? GLEnum.QuestProgressType.None : (GLEnum.QuestProgressType)(int)quest["ProgressType"];
		bool open = state == GLEnum.QuestProgressType.New || state == GLEnum.QuestProgressType.Ordered || state == GLEnum.QuestProgressType.Reward;

		if (open && ordered == GLEnum.QuestProgressType.Abandon)
		{
			state = GLEnum.QuestProgressType.Abandon;
		}
		else if (open && ordered == GLEnum.QuestProgressType.Ordered)
		{
			int visualNovelID = QUEST_TABLE.First(def => def.QuestID == (int)quest["QuestID"]).VisualNovelID;
			bool storyDone = visualNovelID < 0 || SceneLog(visualNovelID).Any(log => (int)log["SceneMode"] == (int)GLEnum.VNSceneMode.Finish);
			if (state == GLEnum.QuestProgressType.New)
			{
				quest["MissionStartTime"] = Now();
			}
			state = state != GLEnum.QuestProgressType.New || storyDone ? GLEnum.QuestProgressType.Reward : GLEnum.QuestProgressType.Ordered;
		}
		else
		{
			return Reply(0, "QuestResCode", 1, "ProgressType", (int)ordered);
		}

		quest["ProgressType"] = (int)state;
		return Reply(0, "QuestResCode", 0, "ProgressType", (int)ordered, "UserQuestList", new List<object> { quest });
	}

	/// <summary>A quest whose mission is done (Reward) ends (Finish); any other is an invalid target.</summary>
	private Dictionary<string, object> QuestProgressEnd(Dictionary<string, object> request)
	{
		Dictionary<string, object> quest = FindQuest(JsonUtil.GetLongValue(request, "OrderedID"));
		if (quest == null || (int)quest["ProgressType"] != (int)GLEnum.QuestProgressType.Reward)
		{
			return Reply(0, "QuestResCode", 1, "HiredLogID", 0);
		}
		quest["ProgressType"] = (int)GLEnum.QuestProgressType.Finish;
		quest["MissionEndTime"] = Now();
		return Reply(0, "QuestResCode", 0, "HiredLogID", 0);
	}

	private Dictionary<string, object> FindQuest(long orderedID)
	{
		return m_Quests.FirstOrDefault(quest => (long)quest["OrderedID"] == orderedID);
	}

	/// <summary>JStruct.QuestCodeData.QuestDataList: one mission each, a gold reward, and for a gold
	/// quest an end condition of 100 gold.</summary>
	private static List<object> QuestDataList()
	{
		return QUEST_TABLE.Select(def => (object)new Dictionary<string, object>
		{
			{ "QuestID", def.QuestID }, { "QuestType", (int)def.Type }, { "DailyQuestType", (int)GLEnum.DailyQuestType.Normal },
			{ "QuestTarget", (int)GLEnum.QuestTargetType.Self }, { "QuestTitleFmID", def.TitleFmID }, { "DescriptionFmID", def.DescriptionFmID }, { "ProfileSpriteName", "" },
			{ "MissionDataList", new List<object> { new Dictionary<string, object>
			{
				{ "MissionID", def.MissionID }, { "MissionTitleFmID", def.MissionTitleFmID }, { "MissionMessageFmID", def.DescriptionFmID }, { "ReqTime", 0 }, { "VisualNovelID", def.VisualNovelID },
				{ "EndConditionList", def.GoldCondition ? new List<object> { new Dictionary<string, object>
				{
					{ "ConditionID", 1 }, { "ConditionType", (int)GLEnum.QuestEndType.Gold }, { "Condition1", 100 },
					{ "Condition2", 0 }, { "Condition3", 0 }, { "Condition4", 0 }, { "Condition5", 0 },
				} } : new List<object>() },
				{ "MissionRewardList", new List<object> { new Dictionary<string, object>
				{
					{ "RewardType", (int)GLEnum.QuestRewardType.Gold }, { "RewardCount", 100 }, { "RewardTarget", 0 }, { "ReplaceTarget", 0 },
				} } },
			} } },
		}).ToList();
	}

	/// <summary>
	/// Saves a scene of the current story: 0 saved, 2 already saved (move on), 1 the story has
	/// already ended. A scene this server did not hand out is logged as MoveNext.
	/// </summary>
	private Dictionary<string, object> VisualNovelSceneLog(Dictionary<string, object> request)
	{
		int sceneID = JsonUtil.GetIntValue(request, "SceneID");
		List<Dictionary<string, object>> log = SceneLog(m_CurrVisualNovelID);
		int sceneLogResCode = 0;
		if (log.Any(entry => (int)entry["SceneMode"] == (int)GLEnum.VNSceneMode.Finish))
		{
			sceneLogResCode = 1;
		}
		else if (log.Any(entry => (int)entry["SceneID"] == sceneID))
		{
			sceneLogResCode = 2;
		}
		else
		{
			GLEnum.VNSceneMode sceneMode;
			if (!m_SceneModes.TryGetValue(sceneID, out sceneMode)) sceneMode = GLEnum.VNSceneMode.MoveNext;
			log.Add(new Dictionary<string, object>
			{
				{ "SceneID", sceneID }, { "SceneMode", (int)sceneMode },
				{ "BranchNodeID", JsonUtil.GetIntValue(request, "BranchNodeID") }, { "LoadingTime", Now() },
			});
		}
		return Reply(0, "SceneLogResCode", sceneLogResCode, "HiredLogID", 0);
	}

	private List<Dictionary<string, object>> SceneLog(int visualNovelID)
	{
		List<Dictionary<string, object>> log;
		if (!m_SceneLogs.TryGetValue(visualNovelID, out log))
		{
			log = new List<Dictionary<string, object>>();
			m_SceneLogs.Add(visualNovelID, log);
		}
		return log;
	}

	/// <summary>A short story of its own for any ID, shaped as the bundled stories: scenes ID*100+1
	/// and +2 move on, +3 finishes it; each has a background, Elin, one branch (node 0, as a scene
	/// without a choice has), no map pan, title card or hero, and waits for a tap (CN -1).</summary>
	private List<object> SceneDataList(int visualNovelID)
	{
		List<object> scenes = new List<object>();
		for (int i = 1; i <= 3; i++)
		{
			int sceneID = visualNovelID * 100 + i;
			GLEnum.VNSceneMode sceneMode = i < 3 ? GLEnum.VNSceneMode.MoveNext : GLEnum.VNSceneMode.Finish;
			m_SceneModes[sceneID] = sceneMode;
			scenes.Add(new Dictionary<string, object>
			{
				{ "SceneID", sceneID }, { "SM", (int)sceneMode }, { "BI", "VN_BG_Sky" }, { "BE", 0 }, { "BS", "" },
				{ "MB", 0 }, { "MN", "" }, { "SX", 0 }, { "SY", 0 }, { "EX", 0 }, { "EY", 0 }, { "MT", 0 }, { "MSS", 0 }, { "MES", 0 }, { "MST", 0 },
				{ "TN", "" }, { "ML", new List<object>() },
				{ "C1", "Scene " + i + " of story " + visualNovelID + "." }, { "C2", "" }, { "C3", "" }, { "C4", "" }, { "C5", "" },
				{ "CB", "" }, { "CE1", 0 }, { "CE2", 0 }, { "CE3", 0 }, { "CN", -1f },
				{ "BL", new List<object> { new Dictionary<string, object> { { "ID", 0 }, { "NS", i < 3 ? sceneID + 1 : 0 }, { "NB", 0 }, { "NC", 0 } } } },
				{ "EL", new List<object>() }, { "RL", new List<object>() },
				{ "CL", new List<object> { new Dictionary<string, object> { { "CO", 0 }, { "ID", 1 }, { "CT", 0 }, { "CP", 1 }, { "FT", 0 } } } },
				{ "HI", 0 }, { "HN", "" }, { "HS", "" }, { "HF", "" }, { "HSE", 0 }, { "HE", "" }, { "HEX", 0 }, { "HEY", 0 },
			});
		}
		return scenes;
	}

	/// <summary>The files under ROOT: the config, and per language of its SupportLang the server
	/// description (ServerDescUrl with the language's name) and the language file (named as
	/// ServerLocalString asks for it); null for any other path.</summary>
	private string File(string path)
	{
		string root = "http://127.0.0.1:" + Port + ROOT;
		if (path == ROOT + "ServerConfig.json")
		{
			return JsonUtil.JsonSerialize(new Dictionary<string, object>
			{
				{ "SupportLang", new Dictionary<string, object> { { "Url", root }, { "Ver", LANGUAGE_VERSION }, { "Support", LANGUAGES.ToList<object>() } } },
				{ "ServerDescUrl", root + GLConst.SERVERDESC_FILENAME },
			});
		}
		for (int i = 0; i < LANGUAGES.Length; i++)
		{
			if (path == ROOT + string.Format(GLConst.SERVERDESC_FILENAME, LANGUAGES[i]))
			{
				return new XElement("server", new XAttribute("icon", SNConst.GetServerIconName(1)), new XAttribute("name", "127.0.0.1:" + Port), SERVER_DESC[i]).ToString();
			}
			if (path == ROOT + string.Format(GLConst.LANGUAGE_FILENAME, LANGUAGE_VERSION, LANGUAGES[i]))
			{
				return LanguageFile(i);
			}
		}
		return null;
	}

	/// <summary>The XML that ServerLocalString parses: under "resources", a "data" element per
	/// section, of type "simple" ("string" elements by tag) or "multi" ("target" elements by tag
	/// holding "string" elements by tab).</summary>
	private static string LanguageFile(int language)
	{
		XElement resources = new XElement("resources");
		foreach (string section in new[] { "KingdomActionName", "PopupTitle", "PopupTabTitle", "PopupTipString", "ButtonString", "MessageString" })
		{
			IEnumerable<(string Section, string Tag, string Tab, string[] Text)> texts = LANGUAGE_TEXTS.Where(text => text.Section == section);
			bool multi = section == "PopupTabTitle" || section == "PopupTipString";
			resources.Add(new XElement("data", new XAttribute("name", section), new XAttribute("type", multi ? "multi" : "simple"), multi
				? texts.GroupBy(text => text.Tag).Select(target => new XElement("target", new XAttribute("tag", target.Key),
					target.Select(text => new XElement("string", new XAttribute("tag", text.Tab), text.Text[language]))))
				: texts.Select(text => new XElement("string", new XAttribute("tag", text.Tag), text.Text[language]))));
		}
		return resources.ToString();
	}

	private static Dictionary<string, object> Reply(int resCode, params object[] fields)
	{
		Dictionary<string, object> reply = new Dictionary<string, object> { { "ResCode", resCode } };
		for (int i = 0; i < fields.Length; i += 2)
		{
			reply[(string)fields[i]] = fields[i + 1];
		}
		return reply;
	}

	private static string Now()
	{
		return DateTime.Now.ToString(TIME_FORMAT, System.Globalization.CultureInfo.InvariantCulture);
	}
}
