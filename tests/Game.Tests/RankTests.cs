using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Utile.Enums;
using Xunit;

// Score mode and the ranking, sign-in and achievements, ads: from the main map as a player plays.
public class RankTests
{
	static bool InStage() { return GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Stage && GameHost.TheStage != null; }

	static void CloseAlert()
	{
		Assert.True(GameHost.StepUntilReal(() => GameHost.Shown("AlertPopup(Clone)")));
		GameHost.Step(1f);
		Assert.False(GameHost.Shown("LoadingPopup(Clone)"));
		GameHost.Tap("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn01");
		GameHost.Step(1f);
	}

	[Fact]
	public void AScoreModeRunUploadsItsScoreAndTheRankingListsIt()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			GameHost.StartToMain(url: server.Url);

			// The score button: a token, then the 15-minute stage.
			GameHost.Tap("Btn_StageScene_Open");
			Assert.True(GameHost.StepUntilReal(InStage));
			GameHost.Step(4.5f);
			Assert.True(GL.Inst.m_ScoreMode);
			Assert.StartsWith("14", string.Concat(new[] { "Minute_0", "Minute_1", "Second_0", "Second_1" }.Select(n => GameHost.Label("TimerPanel/" + n))));

			// Swiped until a merge scores, then the clock runs out: the result and the offer to upload.
			GameHost.SwipeUntil(() => GameHost.TheStage.BindGame.score > 0);
			int score = GameHost.TheStage.BindGame.score;
			Assert.True(GameHost.StepUntil(() => GameHost.Shown("RankUploadPopup(Clone)"), 15 * 60));
			GameHost.Step(1f);
			Assert.Equal("Result_Clear", GameHost.ResultShown);
			Assert.Equal(score.ToString("#,##0"), GameHost.Label("ScoreUI/LabelOffset/ScoreLabel"));

			// OK uploads it under the name given; then out to the map.
			GameObject.Find("NameUI/Input").GetComponent<UIInput>().value = "Orpheus";
			GameHost.Tap("ButtonUI/OK");
			Assert.True(GameHost.StepUntilReal(() => !GameHost.Shown("RankUploadPopup(Clone)")));
			Assert.False(GameHost.Shown("AlertPopup(Clone)"));
			GameHost.Tap("ButtonGroup/Btn_Right");
			Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
			GameHost.Step(1f);

			// The rank button lists it, marked as the player's.
			GameHost.Tap("Btn_Rank_Popup_Open");
			Assert.True(GameHost.StepUntilReal(() => GameHost.Shown("ScoreRankListPopup(Clone)")));
			GameHost.Step(1f);
			Transform row = GameObject.Find("ItemPanel/RankItemUI(Clone)").transform;
			Assert.Equal(new[] { "1", "Orpheus", score.ToString("#,##0") },
				new[] { "RankLabel", "NameLabel", "ScoreLabel" }.Select(n => row.Find("LabelOffset/" + n).GetComponent<UILabel>().text));
			Assert.True(row.Find("MyMark").gameObject.activeSelf);
			Assert.Empty(Player.Errors);
		}
	}

	[Fact]
	public void AStageClearReportsItsAchievementsToTheSignedInService()
	{
		// Signed out (the service refuses): seven stars saved, nothing reported.
		string data = GameHost.NewProcess();
		foreach (var (key, value) in new[] { ("TutorialOpen_1", 1), ("StageInfo_1_2_Result", 3), ("StageInfo_1_3_Result", 3), ("StageInfo_1_4_Result", 1) })
			PlayerPrefs.SetInt(key, value);
		Player.SocialSignIn = false;
		GameHost.Start();
		GameHost.ToMain();
		Assert.False(GL.Inst.LoginMgr.IsLogin);
		Assert.Empty(Player.SocialReports);

		// Signed in: the map reports the seven stars; stage 1-1 played to a clear reports its first
		// clear, the chapter's clear and its score.
		GameHost.StartToMain(data);
		Assert.True(GL.Inst.LoginMgr.IsLogin);
		Assert.Equal(Social.localUser.id, GL.Inst.LoginMgr.GameID);
		Assert.Equal(new[] { "progress " + GPGSIds.achievement_Star_7 + " 100" }, Player.SocialReports);
		BindGame game = GameHost.EnterStage(1).BindGame;
		GameHost.SwipeUntil(() => GameHost.Shown("GameResultPopup(Clone)"));
		GameHost.Step(1f);
		Assert.Equal("Result_Clear", GameHost.ResultShown);
		Assert.Contains("progress " + GPGSIds.achievement_Stage_FirstClear + " 100", Player.SocialReports);
		Assert.Contains("progress " + GPGSIds.achievement_ChapterClear_1 + " 100", Player.SocialReports);
		Assert.Contains("score " + GPGSIds.leaderboard_score_attack + " " + game.score, Player.SocialReports);
		Assert.Empty(Player.Errors);

		// On an iPhone signed in with Game Center, the map shows the achievement and leaderboard buttons.
		DM.Inst.ConfigData.LoginType = GLEnum.LoginType.GameCenterID;
		GameHost.NewProcess(data);
		Player.Platform = RuntimePlatform.IPhonePlayer;
		GameHost.Start();
		GameHost.ToMain();
		Assert.Equal(GLEnum.LoginType.GameCenterID, GL.Inst.LoginMgr.m_LoginType);
		Assert.True(GameHost.Shown("TopMenuRight/Google"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheLuckyChancesVideoOffAPhoneGivesNoRewardAndTheResultStays()
	{
		// Not a phone: the dummy ad manager serves no video (on a phone, see StageTests' result buttons).
		GameHost.NewProcess();
		PlayerPrefs.SetInt("TutorialOpen_1", 1);
		GameHost.Start();
		GameHost.ToMain();
		GameHost.EnterStage(1);
		GameHost.ShowResult(GameResult.LuckyChance);
		int hammers = GL.Inst.LocalDataMgr.m_Item.Hammer;

		GameHost.Tap("ButtonGroup/Btn_Right");
		GameHost.Step(1f);
		Assert.False(GameHost.Shown("LoadingPopup(Clone)"));
		Assert.True(GameHost.Shown("GameResultPopup(Clone)"));
		Assert.Equal(hammers, GL.Inst.LocalDataMgr.m_Item.Hammer);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void ARefusedTokenOrRankingShowsTheAlertAndStaysOnTheMap()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			GameHost.StartToMain(url: server.Url);
			server.RequiredClientVersion = "Ver.0";

			// The score button: the token is refused, so the alert shows and the map stays.
			GameHost.Tap("Btn_StageScene_Open");
			CloseAlert();
			Assert.False(GL.Inst.m_ScoreMode);
			Assert.Equal(GLEnum.SceneType.Orpheus_Main, GL.Inst.SceneMgr.CurrSceneType);
			Assert.False(GameHost.Shown("AlertPopup(Clone)"));

			// The rank button: the refused list shows the alert too (its reply was read as a list and threw), and no list.
			GameHost.Tap("Btn_Rank_Popup_Open");
			CloseAlert();
			Assert.False(GameHost.Shown("ScoreRankListPopup(Clone)"));
			Assert.Empty(Player.Errors);
		}
	}

	/// The server stopped, then a new one on its port: the game's requests fail, then reach it.
	static GameServer Restarted(GameServer server)
	{
		server.Dispose();
		return new GameServer(server.Port);
	}

	static void ConfirmAlertWith(GameServer server)
	{
		Assert.True(GameHost.StepUntilReal(() => GameHost.Shown("AlertPopup(Clone)")));
		GameHost.Step(1f);
		server.Start();
		GameHost.Tap("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn00");
	}

	[Fact]
	public void TheRankingsAlertAsksForTheRankingAgain()
	{
		GameServer server = new GameServer(0);
		server.Start();
		GameHost.StartToMain(url: server.Url);
		using (server = Restarted(server))
		{
			GameHost.Tap("Btn_Rank_Popup_Open");
			ConfirmAlertWith(server);
			Assert.True(GameHost.StepUntilReal(() => GameHost.Shown("ScoreRankListPopup(Clone)")));
			GameHost.Step(1f);
			Assert.False(GL.Inst.m_ScoreMode);
			Assert.Equal(GLEnum.SceneType.Orpheus_Main, GL.Inst.SceneMgr.CurrSceneType);
			Assert.Empty(Player.Errors);
		}
	}

	[Fact]
	public void AScoreModeResultsFailedTokenAlertsKeepsTheResultAndItsOKStartsScoreModeAgain()
	{
		GameServer server = new GameServer(0);
		server.Start();
		GameHost.StartToMain(url: server.Url);
		GameHost.Tap("Btn_StageScene_Open");
		Assert.True(GameHost.StepUntilReal(InStage));
		Stage stage = GameHost.TheStage;
		Assert.True(GameHost.StepUntil(() => GameHost.Shown("GameResultPopup(Clone)"), 15 * 60 + 5));
		GameHost.Step(1f);
		using (server = Restarted(server))
		{
			// A failed token shows the alert and keeps the result.
			GameHost.Tap("ButtonGroup/Btn_Left");
			Assert.True(GameHost.StepUntilReal(() => GameHost.Shown("AlertPopup(Clone)")));
			GameHost.Step(2f);
			Assert.True(GameHost.Shown("GameResultPopup(Clone)"));
			Assert.Same(stage, GameHost.TheStage);
			Assert.False(GameHost.Shown("LoadingPopup(Clone)"));

			// With the server back, the alert's OK sends again: a new score-mode stage.
			ConfirmAlertWith(server);
			Assert.True(GameHost.StepUntilReal(() => InStage() && GameHost.TheStage != stage));
			Assert.True(GL.Inst.m_ScoreMode);
			Assert.Empty(Player.Errors);
		}
	}
}
