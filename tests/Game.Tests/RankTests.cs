using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// Score mode and the ranking, sign-in and achievements, ads: from the main map as a player plays.
public class RankTests
{
	// The game started to the main map against the server at url.
	static void StartToMain(string url)
	{
		string before = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", url);
		try { GameHost.StartToMain(); }
		finally { Environment.SetEnvironmentVariable("GAME_SERVER_URL", before); }
	}

	static void Tap(string path)
	{
		GameObject go = GameObject.Find(path);
		Assert.True(go != null, path + " is not on screen");
		UICamera.Tap(go, Vector2.zero);
	}

	static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	static Stage TheStage { get { return (Stage)UnityEngine.Object.FindObjectOfType(typeof(Stage)); } }

	static string Label(string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }

	/// Stage 1-1 (its tutorial story seen) from the map, after the count.
	static Stage EnterStage()
	{
		Tap("StageGroup/Stage1/Icon");
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Stage && TheStage != null));
		GameHost.Step(4.5f);
		return TheStage;
	}

	[Fact]
	public void AScoreModeRunUploadsItsScoreAndTheRankingListsIt()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			StartToMain(server.Url);

			// The score button: a token, then the 15-minute stage.
			Tap("Btn_StageScene_Open");
			Assert.True(GameHost.StepUntilReal(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Stage && TheStage != null));
			GameHost.Step(4.5f);
			Assert.True(GL.Inst.m_ScoreMode);
			Assert.False(string.IsNullOrEmpty(GL.Inst.RankMgr.AccessToken));
			Assert.StartsWith("14", string.Concat(new[] { "Minute_0", "Minute_1", "Second_0", "Second_1" }.Select(n => Label("TimerPanel/" + n))));

			// Swiped until a merge scores, then the clock runs out: the result and the offer to upload.
			Vector2[] order = { new Vector2(0, -300), new Vector2(-300, 0), new Vector2(300, 0), new Vector2(0, 300) };
			for (int n = 0; n < 200 && TheStage.BindGame.score == 0; n++)
			{
				GameHost.Swipe(order[n % 4]);
				GameHost.Step(0.3f);
			}
			int score = TheStage.BindGame.score;
			Assert.True(score > 0);
			Assert.True(GameHost.StepUntil(() => Shown("RankUploadPopup(Clone)"), 15 * 60));
			GameHost.Step(1f);
			Assert.Equal("Result_Clear", GameObject.Find("Offset/ResultSprite").GetComponent<UISprite>().spriteName);
			Assert.Equal(score.ToString("#,##0"), Label("ScoreUI/LabelOffset/ScoreLabel"));

			// OK uploads it under the name given; then out to the map.
			GameObject.Find("NameUI/Input").GetComponent<UIInput>().value = "Orpheus";
			Tap("ButtonUI/OK");
			Assert.True(GameHost.StepUntilReal(() => !Shown("RankUploadPopup(Clone)")));
			Assert.False(Shown("AlertPopup(Clone)"));
			Tap("ButtonGroup/Btn_Right");
			Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
			GameHost.Step(1f);

			// The rank button lists it, marked as the player's.
			Tap("Btn_Rank_Popup_Open");
			Assert.True(GameHost.StepUntilReal(() => Shown("ScoreRankListPopup(Clone)")));
			GameHost.Step(1f);
			Transform row = GameObject.Find("ItemPanel/RankItemUI(Clone)").transform;
			Assert.Equal(new[] { "1", "Orpheus", score.ToString("#,##0") },
				new[] { "RankLabel", "NameLabel", "ScoreLabel" }.Select(n => row.Find("LabelOffset/" + n).GetComponent<UILabel>().text));
			Assert.True(row.Find("MyMark").gameObject.activeSelf);
			Assert.Equal(score.ToString("#,##0"), Label("MyRankUI/LabelOffset/ScoreLabel"));
			Assert.False(Shown("MessageUI"));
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
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr != null && GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
		GameHost.Step(1f);
		Assert.False(GL.Inst.LoginMgr.IsLogin);
		Assert.Empty(Player.SocialReports);

		// Signed in: the map reports the seven stars; stage 1-1 played to a clear reports its first
		// clear, the chapter's clear and its score.
		GameHost.StartToMain(data);
		Assert.True(GL.Inst.LoginMgr.IsLogin);
		Assert.Equal(Social.localUser.id, GL.Inst.LoginMgr.GameID);
		Assert.Equal(new[] { "progress " + GPGSIds.achievement_Star_7 + " 100" }, Player.SocialReports);
		BindGame game = EnterStage().BindGame;
		Vector2[] order = { new Vector2(0, -300), new Vector2(-300, 0), new Vector2(300, 0), new Vector2(0, 300) };
		for (int n = 0; n < 600 && !Shown("GameResultPopup(Clone)"); n++)
		{
			int vacant = game.GetVacantCount(), score = game.score;
			GameHost.Swipe(order[n % 4]);
			GameHost.Step(0.2f);
			if (vacant != game.GetVacantCount() || score != game.score)
				n = -1;
		}
		GameHost.Step(1f);
		Assert.Equal("Result_Clear", GameObject.Find("Offset/ResultSprite").GetComponent<UISprite>().spriteName);
		Assert.Contains("progress " + GPGSIds.achievement_Stage_FirstClear + " 100", Player.SocialReports);
		Assert.Contains("progress " + GPGSIds.achievement_ChapterClear_1 + " 100", Player.SocialReports);
		Assert.Contains("score " + GPGSIds.leaderboard_score_attack + " " + game.score, Player.SocialReports);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheLuckyChancesVideoContinuesOnAPhoneAndTakesTheDummysPathElsewhere()
	{
		foreach (RuntimePlatform platform in new[] { RuntimePlatform.Android, RuntimePlatform.WindowsPlayer })
		{
			GameHost.NewProcess();
			PlayerPrefs.SetInt("TutorialOpen_1", 1);
			Player.Platform = platform;
			GameHost.Start();
			Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr != null && GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
			GameHost.Step(1f);
			Stage stage = EnterStage();

			// A failure that the stage turned into a lucky chance (a 20% draw), then the video button.
			stage.PlayGame(false);
			stage.luckyChanceCheck = true;
			GameObject.Find("StageUI").GetComponent<Orpheus_StageUI>().ResultShowCtrl(false, Utile.Enums.GameResult.LuckyChance, false, false);
			Assert.True(GameHost.StepUntil(() => Shown("GameResultPopup(Clone)")));
			GameHost.Step(0.5f);
			int hammers = GL.Inst.LocalDataMgr.m_Item.Hammer;
			Tap("ButtonGroup/Btn_Right");
			GameHost.Step(1f);
			Assert.False(Shown("LoadingPopup(Clone)"));
			if (platform == RuntimePlatform.Android)
			{
				// The common manager: the video's reward continues the stage with one more hammer.
				Assert.False(Shown("GameResultPopup(Clone)"));
				Assert.Equal(hammers + 1, GL.Inst.LocalDataMgr.m_Item.Hammer);
			}
			else
			{
				// The dummy serves no video: no reward, the result stays and its other button leaves.
				Assert.True(Shown("GameResultPopup(Clone)"));
				Assert.Equal(hammers, GL.Inst.LocalDataMgr.m_Item.Hammer);
				Tap("ButtonGroup/Btn_Left");
				Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
			}
			Assert.Empty(Player.Errors);
		}
	}

	[Fact]
	public void ARefusedTokenOrRankingShowsTheAlertAndStaysWhereItWas()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			StartToMain(server.Url);
			server.RequiredClientVersion = "Ver.0";

			// The score button: the token is refused, so the alert shows and the map stays.
			Tap("Btn_StageScene_Open");
			Assert.True(GameHost.StepUntilReal(() => Shown("AlertPopup(Clone)")));
			GameHost.Step(1f);
			Assert.False(GL.Inst.m_ScoreMode);
			Assert.Equal(GLEnum.SceneType.Orpheus_Main, GL.Inst.SceneMgr.CurrSceneType);
			Assert.False(Shown("LoadingPopup(Clone)"));
			Tap("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn01");
			GameHost.Step(1f);
			Assert.False(Shown("AlertPopup(Clone)"));

			// The rank button: the refused list shows the alert too (its reply was read as a list and threw), and no list.
			Tap("Btn_Rank_Popup_Open");
			Assert.True(GameHost.StepUntilReal(() => Shown("AlertPopup(Clone)")));
			GameHost.Step(1f);
			Assert.False(Shown("ScoreRankListPopup(Clone)"));
			Assert.False(Shown("LoadingPopup(Clone)"));
			Tap("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn01");
			GameHost.Step(1f);

			// A score-mode result's retry: a refused token shows the alert and keeps the result (it counted as success and replayed).
			server.RequiredClientVersion = null;
			Tap("Btn_StageScene_Open");
			Assert.True(GameHost.StepUntilReal(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Stage && TheStage != null));
			Stage stage = TheStage;
			Assert.True(GameHost.StepUntil(() => Shown("GameResultPopup(Clone)"), 15 * 60 + 5));
			GameHost.Step(1f);
			server.RequiredClientVersion = "Ver.0";
			Tap("ButtonGroup/Btn_Left");
			Assert.True(GameHost.StepUntilReal(() => Shown("AlertPopup(Clone)")));
			GameHost.Step(2f);
			Assert.True(Shown("GameResultPopup(Clone)"));
			Assert.Same(stage, TheStage);
			Assert.False(Shown("LoadingPopup(Clone)"));
			Assert.Empty(Player.Errors);
		}
	}
}
