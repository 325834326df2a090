using System;
using System.Collections.Generic;
using System.Linq;
using Xunit;

// One job per protocol family, sent from the game's own code (GL.Inst.HttpNetMgr) to the server
// stand-in on 127.0.0.1; each callback reads the reply's fields.
public class NetworkServerTests
{
	[Fact]
	public void AStoryGetsItsScenesLogsThemAndTakesThePlayersNames()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			NetworkGame.Start(server.Url);
			DM.CodeDataExtractor.ExtractManageInfoData("{\"NickNameAliasString\": \"[player]\"}");
			VisualNovelDataMgr stories = DM.Inst.VNDataMgr;
			stories.AddVisualNovelData(new VisualNovelData(new JStruct.VisualNovelCodeData.VisualNovelData { VisualNovelID = 7, StartSceneID = 701 }));
			stories.SetCurrVisualNovel(7, null, GLEnum.SceneType.TerritoryScene);

			NetworkGame.Send<VisualNovelSceneDataListCBData>((net, cb) => net.VisualNovelSceneDataList(7, cb));
			Assert.Equal(GLEnum.VNSceneMode.Finish, stories.CurrVisualNovelData.GetSceneData(703).SceneMode);

			// a scene log posted comes back in the story's log list; the finish scene ends the story
			Assert.Equal(0, NetworkGame.Send<VisualNovelSceneLogCBData>((net, cb) => net.VisualNovelSceneLog(701, 1, cb)).SceneLogResCode);
			NetworkGame.Send<VisualNovelLogListCBData>((net, cb) => net.VisualNovelLogList(7, cb));
			Assert.True(stories.HasCurrVisualNovelLogData(701));
			Assert.False(stories.HasCurrVisualNovelLogEnd());
			Assert.Equal(0, NetworkGame.Send<VisualNovelSceneLogCBData>((net, cb) => net.VisualNovelSceneLog(703, 1, cb)).SceneLogResCode);
			NetworkGame.Send<VisualNovelLogListCBData>((net, cb) => net.VisualNovelLogList(7, cb));
			Assert.True(stories.HasCurrVisualNovelLogEnd());

			// a name taken is the player's: the story's placeholder reads it; a refused one is not kept
			Assert.Equal(2, NetworkGame.Send<VNChangeNickNameCBData>((net, cb) => net.VNChangeNickName(701, "x", cb)).ChangeResCode);
			Assert.Equal("Hello, [player].", DM.Inst.UserInfoData.GetVNReplacedString("Hello, [player]."));
			Assert.Equal(0, NetworkGame.Send<VNChangeNickNameCBData>((net, cb) => net.VNChangeNickName(701, "Orpheus", cb)).ChangeResCode);
			Assert.Equal("Hello, Orpheus.", DM.Inst.UserInfoData.GetVNReplacedString("Hello, [player]."));

			Assert.Equal(0, NetworkGame.Send<VNChangeTerrNameCBData>((net, cb) => net.VNChangeTerrName(702, "Thrace", cb)).ChangeResCode);
			Assert.Equal(1, NetworkGame.Send<VNChangeUserSymbolCBData>((net, cb) => net.VNChangeUserSymbol(702, 1, 2, 3, -1, cb)).ChangeResCode);
		}
	}

	[Fact]
	public void ARankedPlayUploadsItsScoreWithItsTokenAndTheListShowsIt()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			NetworkGame.Start(server.Url);

			AccessTokenCBData play = NetworkGame.Send<AccessTokenCBData>((net, cb) => net.AccessToken(GLConst.APP_ID, "player-1", GLEnum.LoginType.GuestID, cb, false));
			Assert.Equal(0, play.FuncResCode);
			Assert.NotEqual(DateTime.MinValue, play.m_StartTime);
			NetworkGame.Send<ServerScoreUploadCBData>((net, cb) => net.ServerScoreUpload(GLConst.APP_ID, "player-1", GLEnum.LoginType.GuestID, DateTime.Now,
				play.m_AccessToken, 4200L, "Orpheus", string.Empty, cb, false));

			// a list asked while one is in flight is not sent: that caller hears -4 at once
			CommonCBData second = null;
			ServerScoreListCBData list = NetworkGame.Send<ServerScoreListCBData>((net, cb) =>
			{
				net.ServerScoreList(GLConst.APP_ID, 0, 50, cb, false);
				net.ServerScoreList(GLConst.APP_ID, 0, 50, reply => second = reply, false);
			});
			Assert.Equal(-4, second.ResCode);
			Assert.Equal(50, list.m_ListCount);
			Dictionary<string, object> entry = Assert.IsType<Dictionary<string, object>>(Assert.Single(list.RankingListObj));
			Assert.Equal("player-1", JsonUtil.GetStringValue(entry, "GameID"));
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
			NetworkGame.Start(server.Url);
			UserInfoData user = DM.Inst.UserInfoData;
			long updated = 0;
			user.UserQuestDataUpdatedCallBack += orderedID => updated = orderedID;

			NetworkGame.Send<QuestListCBData>((net, cb) => net.QuestList(cb));
			List<UserQuestData> main = user.GetUserQuestValidList(new[] { GLEnum.QuestType.Main });
			Assert.Equal(new long[] { 1003, 1001 }, main.Select(quest => quest.OrderedID));
			Assert.True(main[1].MissionData.HasVisualNovel);
			Assert.Equal(GLEnum.QuestProgressType.New, main[1].ProgressType);

			// the story not played yet, the quest is ordered; the reply's entry moves its row
			QuestProgressOrderCBData order = NetworkGame.Send<QuestProgressOrderCBData>((net, cb) => net.QuestProgressOrder(1001, GLEnum.QuestProgressType.Ordered, cb));
			Assert.Equal(0, order.QuestResCode);
			Assert.Equal(GLEnum.QuestProgressType.Ordered, order.ProgressType);
			Assert.Equal(1001, updated);
			Assert.Equal(GLEnum.QuestProgressType.Ordered, user.GetUserQuestData(1001).ProgressType);

			Assert.Equal(0, NetworkGame.Send<QuestProgressEndCBData>((net, cb) => net.QuestProgressEnd(1003, cb)).QuestResCode);
			NetworkGame.Send<QuestListCBData>((net, cb) => net.QuestList(cb));
			Assert.True(user.GetUserQuestData(1003).IsFinish);
		}
	}
}
