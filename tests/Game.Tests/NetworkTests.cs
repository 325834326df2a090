/*
 * Each test boots the game to its main scene against a local GameServer or a fixed-status
 * answerer, then drives one request through GameHost.Send, which hands the game's network manager
 * a callback and returns the reply that callback receives. Replies are checked by their own result
 * codes and through the data managers they fill, such as DM.Inst.VNDataMgr and
 * DM.Inst.UserInfoData. The failure tests aim the game at a 500 answer, a closed port, a listener
 * that never replies, a server that wants a newer client and an unencrypted body. Each failure is
 * compared by ResCode and by ResMessage against the localized message string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml.Linq;
using UnityEngine;
using Xunit;

// One job per protocol family, sent from the game's own code (GL.Inst.HttpNetMgr) to the server
// stand-in on 127.0.0.1, each callback reading the reply's fields; and the failures ProtocolBase
// maps before the caller hears of them.
public class NetworkTests
{
	[Fact]
	public void AStoryGetsItsScenesLogsThemAndTakesThePlayersNames()
	{
		// Port 0 lets the system choose a free port; the chosen one is read back later through
		// server.Port and server.Url.
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			// The game must boot after Start so that its first requests find the server listening.
			GameHost.StartToMain(url: server.Url);
			DM.CodeDataExtractor.ExtractManageInfoData("{\"NickNameAliasString\": \"[player]\"}");
			VisualNovelDataMgr stories = DM.Inst.VNDataMgr;
			// Story 7 starts at scene 701; making it current matters because the HasCurr checks
			// below read the current story.
			stories.AddVisualNovelData(new VisualNovelData(new JStruct.VisualNovelCodeData.VisualNovelData { VisualNovelID = 7, StartSceneID = 701 }));
			stories.SetCurrVisualNovel(7, null, GLEnum.SceneType.TerritoryScene);

			GameHost.Send<VisualNovelSceneDataListCBData>((net, cb) => net.VisualNovelSceneDataList(7, cb));
			// The scene list fills story 7's scenes, and 703 comes back as the Finish scene that
			// later ends the story.
			Assert.Equal(GLEnum.VNSceneMode.Finish, stories.CurrVisualNovelData.GetSceneData(703).SceneMode);

			// a scene log posted comes back in the story's log list; the finish scene ends the story
			Assert.Equal(0, GameHost.Send<VisualNovelSceneLogCBData>((net, cb) => net.VisualNovelSceneLog(701, 1, cb)).SceneLogResCode);
			GameHost.Send<VisualNovelLogListCBData>((net, cb) => net.VisualNovelLogList(7, cb));
			Assert.True(stories.HasCurrVisualNovelLogData(701));
			// Only 701 is logged so far, so the story has not reached its end.
			Assert.False(stories.HasCurrVisualNovelLogEnd());
			Assert.Equal(0, GameHost.Send<VisualNovelSceneLogCBData>((net, cb) => net.VisualNovelSceneLog(703, 1, cb)).SceneLogResCode);
			GameHost.Send<VisualNovelLogListCBData>((net, cb) => net.VisualNovelLogList(7, cb));
			Assert.True(stories.HasCurrVisualNovelLogEnd());

			// a name taken is the player's: the story's placeholder reads it; a refused one is not kept
			Assert.Equal(2, GameHost.Send<VNChangeNickNameCBData>((net, cb) => net.VNChangeNickName(701, "x", cb)).ChangeResCode);
			Assert.Equal("Hello, [player].", DM.Inst.UserInfoData.GetVNReplacedString("Hello, [player]."));
			Assert.Equal(0, GameHost.Send<VNChangeNickNameCBData>((net, cb) => net.VNChangeNickName(701, "Orpheus", cb)).ChangeResCode);
			Assert.Equal("Hello, Orpheus.", DM.Inst.UserInfoData.GetVNReplacedString("Hello, [player]."));

			Assert.Equal(0, GameHost.Send<VNChangeTerrNameCBData>((net, cb) => net.VNChangeTerrName(702, "Thrace", cb)).ChangeResCode);
			// This call with a -1 argument is answered with code 1, not 0.
			Assert.Equal(1, GameHost.Send<VNChangeUserSymbolCBData>((net, cb) => net.VNChangeUserSymbol(702, 1, 2, 3, -1, cb)).ChangeResCode);
		}
	}

	[Fact]
	public void ARankedPlayUploadsItsScoreWithItsTokenAndTheListShowsIt()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			GameHost.StartToMain(url: server.Url);

			// The token and its start time from this reply are what the upload below sends.
			AccessTokenCBData play = GameHost.Send<AccessTokenCBData>((net, cb) => net.AccessToken(GLConst.APP_ID, "player-1", GLEnum.LoginType.GuestID, cb, false));
			Assert.Equal(0, play.FuncResCode);
			Assert.NotEqual(DateTime.MinValue, play.m_StartTime);
			GameHost.Send<ServerScoreUploadCBData>((net, cb) => net.ServerScoreUpload(GLConst.APP_ID, "player-1", GLEnum.LoginType.GuestID, DateTime.Now,
				play.m_AccessToken, 4200L, "Orpheus", string.Empty, cb, false));

			// a list asked while one is in flight is not sent: that caller hears -4 at once
			CommonCBData second = null;
			// Both requests are made inside one Send; the second is refused before the first
			// returns, so 'second' is already set when Send returns.
			ServerScoreListCBData list = GameHost.Send<ServerScoreListCBData>((net, cb) =>
			{
				net.ServerScoreList(GLConst.APP_ID, 0, 50, cb, false);
				net.ServerScoreList(GLConst.APP_ID, 0, 50, reply => second = reply, false);
			});
			Assert.Equal(-4, second.ResCode);
			// The ranking holds exactly the one uploaded score, each entry a JSON dictionary read
			// through JsonUtil.
			Dictionary<string, object> entry = Assert.IsType<Dictionary<string, object>>(Assert.Single(list.RankingListObj));
			Assert.Equal("Orpheus", JsonUtil.GetStringValue(entry, "UserName"));
			Assert.Equal(4200L, JsonUtil.GetLongValue(entry, "GamePoint"));
		}
	}

	[Fact]
	public void TheQuestListCarriesTheQuestsAnOrderMovesItsRowAndAnEndFinishesIt()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			GameHost.StartToMain(url: server.Url);
			UserInfoData user = DM.Inst.UserInfoData;
			long updated = 0;
			user.UserQuestDataUpdatedCallBack += orderedID => updated = orderedID;

			GameHost.Send<QuestListCBData>((net, cb) => net.QuestList(cb));
			List<UserQuestData> main = user.GetUserQuestValidList(new[] { GLEnum.QuestType.Main });
			// The valid main quests come back with 1003 ahead of 1001.
			Assert.Equal(new long[] { 1003, 1001 }, main.Select(quest => quest.OrderedID));
			Assert.Equal(GLEnum.QuestProgressType.New, main[1].ProgressType);

			// the story not played yet, the quest is ordered; the reply's entry moves its row
			QuestProgressOrderCBData order = GameHost.Send<QuestProgressOrderCBData>((net, cb) => net.QuestProgressOrder(1001, GLEnum.QuestProgressType.Ordered, cb));
			Assert.Equal(0, order.QuestResCode);
			Assert.Equal(1001, updated);
			Assert.Equal(GLEnum.QuestProgressType.Ordered, user.GetUserQuestData(1001).ProgressType);

			Assert.Equal(0, GameHost.Send<QuestProgressEndCBData>((net, cb) => net.QuestProgressEnd(1003, cb)).QuestResCode);
			// The finish is checked after the list is fetched again.
			GameHost.Send<QuestListCBData>((net, cb) => net.QuestList(cb));
			Assert.True(user.GetUserQuestData(1003).IsFinish);
		}
	}

	[Fact]
	public void TheServerConfigsDescriptionAndLanguageFileLoadAndTheLanguagesTextsTakeOver()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			GameHost.StartToMain(url: server.Url);
			HttpNetworkManager http = (HttpNetworkManager)GL.Inst.HttpNetMgr;
			// The config is loaded from an absolute URL on the server's port rather than from the
			// game's base URL.
			LoadServerConfigCBData config = GameHost.Send<LoadServerConfigCBData>((net, cb) => http.LoadServerConfig("http://127.0.0.1:" + server.Port + "/AppRanking/ServerConfig.json", cb));

			// nothing in the game parses the description: it comes as the XML text the config names
			LoadServerDescCBData desc = GameHost.Send<LoadServerDescCBData>((net, cb) => http.LoadServerDesc(string.Format(config.ServerDescUrl, SystemLanguage.Korean), cb));
			Assert.Equal("이 기기의 게임 서버 대역입니다.", XElement.Parse(desc.XMLString).Value);

			// the device's language (English) is downloaded, parsed and kept for the next start
			bool? ok = null;
			// The load reports through a callback, and StepUntilReal waits for it in real time.
			GL.Inst.LocalStringMgr.LoadServerString(config.SupportLangData, result => ok = result);
			Assert.True(GameHost.StepUntilReal(() => ok != null));
			Assert.True(ok);
			Assert.Equal("Weekly", GL.Inst.LocalStringMgr.GetPopupTabTitle(GLEnum.PopupType.QuestListPopup, 2));
			Assert.Equal("Claim", GL.Inst.LocalStringMgr.GetButtonString(GLEnum.ButtonStringType.Reward));
			// The saved language and its version are what the next start reads.
			Assert.Equal((SystemLanguage.English, 1), (DM.Inst.ConfigData.SavedLanguageCode, DM.Inst.ConfigData.LanguageVer));
		}
	}

	/// <summary>
	/// This helper boots against the given URL and returns the QuestList reply as a plain
	/// CommonCBData.
	/// </summary>
	static CommonCBData QuestListFrom(string url)
	{
		GameHost.StartToMain(url: url);
		return GameHost.Send<CommonCBData>((net, cb) => net.QuestList(cb));
	}

	/// <summary>
	/// A failure passes only if both the code and the text match the localized message for that
	/// type.
	/// </summary>
	static void AssertFailed(int resCode, GLEnum.MessageStringType message, CommonCBData reply)
	{
		Assert.Equal(resCode, reply.ResCode);
		Assert.Equal(GL.Inst.LocalStringMgr.GetMessageString(message), reply.ResMessage);
	}

	[Fact]
	public void A500AnUnreachableServerAndATimeoutAreEach99WithTheirOwnMessage()
	{
		// Every request gets status 500 with an empty body.
		using (GameHost.Answering failing = new GameHost.Answering(500, new byte[0]))
			AssertFailed(99, GLEnum.MessageStringType.NTMSG_ErrorServer, QuestListFrom(failing.Url));
		// FreePort gives a port that nothing listens on, so the connection itself fails.
		AssertFailed(99, GLEnum.MessageStringType.NTMSG_ErrorNetwork, QuestListFrom("http://127.0.0.1:" + GameHost.FreePort() + "/"));

		// The listener accepts connections but never answers, so only the one-second
		// RequestTimeout can end the request.
		TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		try
		{
			GameHost.StartToMain(url: "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/");
			((HttpNetworkManager)GL.Inst.HttpNetMgr).RequestTimeout = 1;
			AssertFailed(99, GLEnum.MessageStringType.NTMSG_ErrorTimeout, GameHost.Send<CommonCBData>((net, cb) => net.QuestList(cb)));
		}
		finally
		{
			// The listener is stopped in finally so that its port is released even when an assert
			// fails.
			silent.Stop();
		}
	}

	[Fact]
	public void AnOldClientHearsCode2WithTheMarketAndAReplyThatDoesNotDecryptIs99()
	{
		// A required version above the game's makes the server answer code 2, carrying its version
		// and the market link.
		using (GameServer server = new GameServer(0) { RequiredClientVersion = "Ver.2.0.00" })
		{
			server.Start();
			CommonCBData old = QuestListFrom(server.Url);
			AssertFailed(2, GLEnum.MessageStringType.NTMSG_ErrorClientVersion, old);
			Assert.Equal("Ver.2.0.00", old.ClientVersion);
			Assert.Equal("market://details?id=game", old.MarketURL);
		}

		// ProcessServerError puts the server-error text in place of "The response data is null."
		using (GameHost.Answering plain = new GameHost.Answering(200, Encoding.UTF8.GetBytes("{\"ResCode\":0}")))
			AssertFailed(99, GLEnum.MessageStringType.NTMSG_ErrorServer, QuestListFrom(plain.Url));
	}
}
