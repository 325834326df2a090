using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Utile.Enums;
using Xunit;

// The chapter map, the card puzzle of a stage and its result.
public class StageTests
{
	const int P = Block.VALUE_PENALTY;
	static readonly Vector2 Centre = new Vector2(540, 960);

	/// The game started to the map with stage 1-1's tutorial story seen and the given saved prefs.
	static void StartToMap(params (string key, int value)[] prefs)
	{
		GameHost.NewProcess();
		PlayerPrefs.SetInt("TutorialOpen_1", 1);
		foreach (var (key, value) in prefs)
			PlayerPrefs.SetInt(key, value);
		GameHost.Start();
		GameHost.ToMain();
	}

	static bool Popup { get { return GameHost.Shown("GameResultPopup(Clone)"); } }

	static string Clock
	{
		get { return string.Concat(new[] { "Minute_0", "Minute_1", "Second_0", "Second_1" }.Select(n => GameHost.Label("TimerPanel/" + n))); }
	}

	static int StarsShown
	{
		get { return Enumerable.Range(1, 3).Count(i => GameObject.Find("StarPanel/Star_" + i).GetComponent<UISprite>().enabled); }
	}

	static StageIcon[] Icons { get { return GameHost.All<StageGroup>()[0].GetStageIconArr; } }

	static string StarOf(StageIcon icon)
	{
		UISprite star = icon.transform.Find("Star").GetComponent<UISprite>();
		return star.enabled ? star.spriteName : "-";
	}

	/// A board for BindGame alone (the game started as far as its managers): rows top (y = 3)
	/// first, "." empty, "P" a penalty card.
	static BindGame Board(params string[] rowsTopFirst)
	{
		GameHost.NewProcess();
		GameHost.Start();
		Assert.True(GameHost.StepUntil(() => GL.Inst.SoundMgr != null));
		BindGame game = new BindGame();
		SetBoard(game, rowsTopFirst);
		return game;
	}

	static void SetBoard(BindGame game, params string[] rowsTopFirst)
	{
		game.table.Initialize();
		for (int r = 0; r < rowsTopFirst.Length; r++)
		{
			string[] cells = rowsTopFirst[r].Split(' ', StringSplitOptions.RemoveEmptyEntries);
			for (int x = 0; x < 4; x++)
				if (cells[x] != ".")
					game.table.SetValue(x, 3 - r, cells[x] == "P" ? P : int.Parse(cells[x]));
		}
	}

	static string Row(BindGame game, int y)
	{
		return string.Join(" ", Enumerable.Range(0, 4).Select(x => game.table.GetValue(x, y)).Select(v => v == 0 ? "." : v == P ? "P" : v.ToString()));
	}

	static int Cards(BindGame game) { return 16 - game.GetVacantCount(); }

	static string Table(BindGame game) { return string.Join("/", Enumerable.Range(0, 4).Select(y => Row(game, y))); }

	[Fact]
	public void MapShowsEachStagesStateAndStarsFromSavedResultsAndChangesChapter()
	{
		// Two stages of chapter 1 cleared: the third (it has a reward story) is the open one.
		StartToMap(("StageInfo_1_1_Result", 3), ("StageInfo_1_2_Result", 2));
		Assert.Equal(new[] { StageIconState.Clear, StageIconState.Clear, StageIconState.BigCrackOpen, StageIconState.CrackLock },
			Icons.Select(i => i.m_StageIconState));
		Assert.Equal(new[] { "clear_rank_3", "clear_rank_2", "-", "-" }, Icons.Select(StarOf));
		Assert.Equal("5/12", GameHost.Label("ChapterInfo/StarSum"));
		Assert.False(Icons[3].IconButton.GetComponent<BoxCollider>().enabled);
		GameHost.Tap("ChapterButton");
		GameHost.Step(0.5f);
		Assert.True(GameObject.Find("IconList/Chapter1").GetComponent<BoxCollider>().enabled);
		Assert.False(GameObject.Find("IconList/Chapter2").GetComponent<BoxCollider>().enabled);

		// Chapter 1 all cleared: the map opens on chapter 2; the drop-down goes back to chapter 1
		// behind the clouds.
		StartToMap(("StageInfo_1_1_Result", 3), ("StageInfo_1_2_Result", 2), ("StageInfo_1_3_Result", 1), ("StageInfo_1_4_Result", 3),
			("StageInfo_1_AllClear", 1), ("StageInfo_2_1_Result", 1));
		Assert.Equal("2", GameHost.Label("ChapterInfo/State/ChapterNumber"));
		Assert.Equal("1/12", GameHost.Label("ChapterInfo/StarSum"));
		Assert.Equal(new[] { StageIconState.Clear, StageIconState.CrackOpen, StageIconState.CrackLock, StageIconState.CrackLock },
			Icons.Select(i => i.m_StageIconState));
		GameHost.Tap("ChapterButton");
		GameHost.Step(0.5f);
		Assert.False(GameObject.Find("IconList/Chapter3").GetComponent<BoxCollider>().enabled);
		GameHost.Tap("IconList/Chapter1");
		GameHost.Step(2f);
		Assert.Equal("1", GameHost.Label("ChapterInfo/State/ChapterNumber"));
		Assert.Equal("9/12", GameHost.Label("ChapterInfo/StarSum"));
		Assert.All(Icons, i => Assert.Equal(StageIconState.Clear, i.m_StageIconState));
		Assert.Equal(new[] { "clear_rank_3", "clear_rank_2", "clear_rank_1", "clear_rank_3" }, Icons.Select(StarOf));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AStagePlayedToAClearSavesItsStarsAndOpensTheNext()
	{
		// Stage 1-1 starts with two cards, its target and its time.
		StartToMap();
		Stage stage = GameHost.EnterStage(1);
		BindGame game = stage.BindGame;
		Assert.Equal("1-1", GameHost.Label("TopMenu/StageTitle"));
		Assert.Equal("30", GameHost.Label("MissonPanel/TargetScore"));
		Assert.Equal("0200", Clock);
		Assert.Equal(2, Cards(game));
		Assert.Equal(2, GameHost.All<BlockSprite>().Length);

		// A swipe let go while the cards still slide is dropped, and the next, begun elsewhere, goes its own way.
		Vector3 top = new Vector3(Screen.width / 2f, Screen.height * 0.8f, 0f), low = new Vector3(Screen.width / 2f, Screen.height * 0.2f, 0f);
		Vector2 way = new Vector2(300, 0);
		string before = Table(game);
		GameHost.Swipe(low, way, 3);
		if (Table(game) == before)
			GameHost.Swipe(low, way *= -1f, 3);
		GameHost.Swipe(top, Vector2.zero, 0);
		GameHost.Step(0.3f);
		before = Table(game);
		GameHost.Swipe(top + (Vector3)way, way * -1f, 3);
		GameHost.Step(0.3f);
		Assert.NotEqual(before, Table(game));

		GameHost.SwipeUntil(() => Popup);
		GameHost.Step(1f);
		Assert.Equal("Result_Clear", GameHost.ResultShown);
		Assert.True(game.score >= 30 && game.GetValueCount(16) + game.GetValueCount(32) > 0);
		Assert.Equal(3, stage.StarCount);
		Assert.Equal("clear_rank_3", GameObject.Find("Offset/StarSprite").GetComponent<UISprite>().spriteName);
		Assert.Equal(3, PlayerPrefs.GetInt("StageInfo_1_1_Result"));

		// Out to the map: stage 1-1 shows its three stars and 1-2 is open.
		GameHost.Tap("ButtonGroup/Btn_Right");
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
		GameHost.Step(1f);
		Assert.Equal("clear_rank_3", StarOf(Icons[0]));
		Assert.Equal(StageIconState.CrackOpen, Icons[1].m_StageIconState);
		Assert.Equal("3/12", GameHost.Label("ChapterInfo/StarSum"));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheResultPopupsButtonsRouteByTheResult()
	{
		// Stages 1-1 to 1-3 cleared; on a phone, where the ad stand-in serves the rewarded video.
		GameHost.NewProcess();
		PlayerPrefs.SetInt("TutorialOpen_1", 1);
		for (int s = 1; s <= 3; s++)
			PlayerPrefs.SetInt("StageInfo_1_" + s + "_Result", 1);
		Player.Platform = RuntimePlatform.Android;
		GameHost.Start();
		GameHost.ToMain();

		// A result, then a button of its popup, then the scene it leads to.
		Action<GameResult, string, GLEnum.SceneType> route = (r, button, type) =>
		{
			GameHost.ShowResult(r);
			SceneBase old = GL.Inst.SceneMgr.CurrScene;
			// The back key leaves the result to the buttons.
			GameHost.Press(KeyCode.Escape);
			GameHost.Step(1f);
			GameHost.Tap("ButtonGroup/" + button);
			Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrScene != old && GL.Inst.SceneMgr.CurrSceneType == type));
			GameHost.Step(type == GLEnum.SceneType.Orpheus_Stage ? 4.5f : 1f);
		};

		// Left: a clear goes on to the next stage, a failure replays it.
		GameHost.EnterStage(1);
		route(GameResult.Clear, "Btn_Left", GLEnum.SceneType.Orpheus_Stage);
		Assert.Equal("1-2", GameHost.Label("TopMenu/StageTitle"));
		route(GameResult.Failed, "Btn_Left", GLEnum.SceneType.Orpheus_Stage);
		Assert.Equal("1-2", GameHost.Label("TopMenu/StageTitle"));

		// Right on a lucky chance: the rewarded video, then the same stage goes on with a minute
		// more, one more hammer and a new count.
		Stage stage = GameHost.TheStage;
		int hammers = GL.Inst.LocalDataMgr.m_Item.Hammer;
		Func<int> seconds = () => int.Parse(Clock.Substring(0, 2)) * 60 + int.Parse(Clock.Substring(2));
		int before = seconds();
		GameHost.ShowResult(GameResult.LuckyChance);
		GameHost.Tap("ButtonGroup/Btn_Right");
		GameHost.Step(4.5f);
		Assert.False(Popup);
		Assert.Same(stage, GameHost.TheStage);
		Assert.Equal(hammers + 1, GL.Inst.LocalDataMgr.m_Item.Hammer);
		Assert.InRange(seconds() - before, 58, 60);
		int resumed = seconds();
		GameHost.Step(2f);
		Assert.True(seconds() < resumed);

		// Left on a lucky chance, right on a failure or a clear: out to the map.
		route(GameResult.LuckyChance, "Btn_Left", GLEnum.SceneType.Orpheus_Main);
		GameHost.EnterStage(1);
		route(GameResult.Failed, "Btn_Right", GLEnum.SceneType.Orpheus_Main);
		GameHost.EnterStage(1);
		route(GameResult.Clear, "Btn_Right", GLEnum.SceneType.Orpheus_Main);

		// A clear of a stage with a reward story offers it (VN 2 after stage 1-3).
		GameHost.EnterStage(3);
		route(GameResult.Clear, "Btn_VNOpen", GLEnum.SceneType.VisualNovelScene);
		Assert.Equal(GLEnum.GameVNMode.RewardVN, GL.Inst.m_GameVNMode);
		Assert.Equal(2, DM.Inst.VNDataMgr.CurrVisualNovelID);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AClearOfAStageWithAnUnseenClosingStoryPlaysTheStoryBeforeThePopup()
	{
		// Stage 1-4 closes with VN 3.
		StartToMap(("StageInfo_1_1_Result", 1), ("StageInfo_1_2_Result", 1), ("StageInfo_1_3_Result", 1));
		Stage stage = GameHost.EnterStage(4);
		stage.PlayGame(false);
		GameObject.Find("StageUI").GetComponent<Orpheus_StageUI>().ResultShowCtrl(false, GameResult.Clear, false, false);
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.VisualNovelScene));
		Assert.False(Popup);
		Assert.Equal(GLEnum.GameVNMode.FinishVN, GL.Inst.m_GameVNMode);
		Assert.Equal(3, DM.Inst.VNDataMgr.CurrVisualNovelID);
		Assert.Equal(GameResult.Clear, GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_PopupType);
		Assert.Equal(4, GL.Inst.LocalDataMgr.m_GameResultPopupInfo.m_stageNumber);
	}

	[Fact]
	public void ANewCardOfFourOrMoreShowsItsCountRisingOverItThenTheEffectIsGone()
	{
		StartToMap();
		Stage stage = GameHost.EnterStage(1);
		stage.OnlyCountEffect(1, 2, 8);
		MergeEffect effect = GameHost.All<MergeEffect>().Single();
		UILabel label = effect.transform.Find("Label").GetComponent<UILabel>();
		Vector3 from = label.transform.localPosition;
		Assert.Equal("+ 2", label.text);

		GameHost.Step(0.9f);
		Assert.Equal(from + new Vector3(0, 50, 0), label.transform.localPosition);
		Assert.False(label.enabled);
		GameHost.Step(0.2f);
		Assert.True(effect == null);
		Assert.Empty(Player.Errors);
	}

	// ---- the rules the puzzle rests on -------------------------------------------------------

	[Fact]
	public void AMoveMergesEachCardOnlyOnce()
	{
		BindGame game = Board(
			"2 2 4 .",
			"2 2 2 2",
			". . . .",
			"4 . . .");
		Assert.True(game.Move(DIRECTION.LEFT));
		Assert.Equal("4 4 . .", Row(game, 3).Replace(" 2", " ."));
		Assert.Equal("4 4 . .", Row(game, 2).Replace(" 2", " ."));
		Assert.Equal(6, Cards(game));   // five left and the one new card

		// DOWN is toward y + 1, the top row on screen (a swipe up); UP toward the bottom row.
		SetBoard(game, ". . . .", ". . . .", "8 . . .", "8 . . .");
		Assert.True(game.Move(DIRECTION.DOWN));
		Assert.Equal(16, game.table.GetValue(0, 3));
		SetBoard(game, "4 . . .", "4 . . .", ". . . .", ". . . .");
		Assert.True(game.Move(DIRECTION.UP));
		Assert.Equal(8, game.table.GetValue(0, 0));
	}

	[Fact]
	public void PenaltyAnd4096CardsNeverMerge()
	{
		BindGame game = Board(
			". . . .",
			". . . .",
			"2 . . .",
			"P P 4096 4096");
		Assert.True(game.Move(DIRECTION.RIGHT));
		Assert.Equal("P P 4096 4096", Row(game, 0));
		Assert.Equal(2, game.table.GetValue(3, 1));
	}

	[Fact]
	public void TheScoreIsRecomputedFromTheBoardByTheTable()
	{
		// 4 → 2, and each step up three times more: 2 + 6 + ... + 118098; 2 and penalties score 0.
		BindGame game = Board(
			"4 8 16 32",
			"64 128 256 512",
			"1024 2048 4096 2",
			"P . . .");
		game.UpdateScore();
		Assert.Equal(177146, game.score);
		game.table.RemoveBlock(game.table.GetBlock(2, 1));
		game.UpdateScore();
		Assert.Equal(177146 - 118098, game.score);
	}

	[Fact]
	public void AMoveThatChangesNothingAddsNoCard()
	{
		BindGame game = Board(". . . .", ". . . .", ". . . .", "2 4 . .");
		Assert.False(game.Move(DIRECTION.LEFT));
		Assert.False(game.Move(DIRECTION.CLICK));
		Assert.Equal(2, Cards(game));
		Assert.True(game.Move(DIRECTION.RIGHT));
		Assert.Equal(3, Cards(game));
	}

	[Fact]
	public void AFullBoardFailsOnlyWithNoEqualPairOfCards()
	{
		int failed = 0;
		BindGame game = Board(
			"2 4 2 4",
			"4 2 4 2",
			"2 4 2 4",
			"4 2 4 2");
		game.m_MissionFaild = () => failed++;

		// A pair left to merge: no failure.
		game.table.SetValue(0, 0, 2);
		game.CheckFinishStatus();
		Assert.Equal(0, failed);

		// Two penalty cards side by side are no pair.
		game.table.SetValue(0, 0, P);
		game.table.SetValue(1, 0, P);
		Assert.False(game.Move(DIRECTION.LEFT));
		Assert.True(game.StageIsFailed());
		Assert.Equal(1, failed);

		// A penalty card with no room fails the stage even while a pair is left.
		game.stage_is_failed = false;
		game.table.SetValue(0, 0, 2);
		game.table.SetValue(1, 0, 2);
		game.AddPenalty(false);
		Assert.True(game.StageIsFailed());
		Assert.Equal(2, failed);
	}

	[Fact]
	public void AStageClearsOnlyWithBothItsScoreAndItsTargetCards()
	{
		// Stage 1-1: a score of 30 and one 16.
		StartToMap();
		Stage stage = GameHost.EnterStage(1);
		BindGame game = stage.BindGame;

		// The target card alone (a 16 for 18 points).
		SetBoard(game, ". . . .", ". . . .", ". . . .", "8 8 . .");
		Assert.True(game.Move(DIRECTION.LEFT));
		Assert.True(game.ObjectiveIsCompleted(OBJECTIVE_TYPE.CARD));
		GameHost.Step(1f);
		Assert.False(game.StageIsCompleted());
		Assert.False(Popup);

		// The score alone (30 points of eights).
		game.StartNewGame(0, false, new List<Card>());
		stage.PlayGame(true);
		SetBoard(game, ". . . .", "4 4 . .", "2 8 2 8", "8 2 8 2");
		Assert.True(game.Move(DIRECTION.LEFT));
		Assert.True(game.score >= 30);
		GameHost.Step(1f);
		Assert.False(game.StageIsCompleted());
		Assert.False(Popup);

		// Then the target card too, by a move that leaves no move: the stage is cleared, not failed.
		SetBoard(game, "2 4 2 4", "4 2 4 2", "2 4 2 8", "8 8 64 32");
		Assert.True(game.Move(DIRECTION.LEFT));
		Assert.True(game.StageIsCompleted());
		Assert.False(game.StageIsFailed());
		Assert.True(GameHost.StepUntil(() => Popup));
		GameHost.Step(0.5f);
		Assert.Equal("Result_Clear", GameHost.ResultShown);
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheClockGivesStarsByTimeLeftDropsPenaltyCardsAndFailsTheStageAtZero()
	{
		// Stage 1-1: 120 s, a penalty card every 60 s: three stars above 60 s left, two above 30,
		// one above 0.
		StartToMap();
		Stage stage = GameHost.EnterStage(1);
		Assert.True(GameHost.StepUntil(() => Clock == "0101", 200f));
		Assert.Equal(3, stage.StarCount);
		Assert.Equal(3, StarsShown);
		Assert.Equal(0, stage.BindGame.GetValueCount(P));
		Assert.True(GameHost.StepUntil(() => Clock == "0100", 200f));
		Assert.Equal(2, stage.StarCount);
		Assert.Equal(2, StarsShown);
		Assert.True(GameHost.StepUntil(() => stage.BindGame.GetValueCount(P) == 1, 2f));
		Assert.True(GameHost.StepUntil(() => Clock == "0030", 200f));
		Assert.Equal(1, stage.StarCount);

		// The clock item: three minutes more (one owned at first), three stars again.
		GameHost.Tap("Anchor_TM/ItemClockPanel");
		GameHost.Step(1f);
		Assert.Equal(0, GL.Inst.LocalDataMgr.m_Item.Clock);
		Assert.Equal("0330", Clock);
		Assert.Equal(3, stage.StarCount);
		GameHost.Tap("Anchor_TM/ItemClockPanel");
		GameHost.Step(1f);
		Assert.Equal("0329", Clock);

		// Out of time: the stage fails (or, at random, offers its lucky chance), nothing is saved.
		Assert.True(GameHost.StepUntil(() => Popup, 300f));
		GameHost.Step(0.5f);
		Assert.Contains(GameHost.ResultShown, new[] { "Result_Failed", "Result_LuckyChance" });
		Assert.Equal(0, stage.StarCount);
		Assert.Equal(-1, PlayerPrefs.GetInt("StageInfo_1_1_Result", -1));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheHammersThirdTapInARowOnACardBreaksIt()
	{
		StartToMap();
		Stage stage = GameHost.EnterStage(1);
		BindGame game = stage.BindGame;
		// Swiped until one 4 is on the board (2 points).
		GameHost.SwipeUntil(() => game.GetValueCount(4) == 1);
		GameHost.Step(1f);
		Assert.Equal(1, game.GetValueCount(4));
		int score = game.score;
		GameObject four = Player.Objects.Single(o => o.name == "card_4");
		GameObject other = Player.Objects.First(o => o.name == "card_2");
		int cards = Cards(game);

		// Two taps, a tap on another card, and again: the count starts over.
		UICamera.Tap(four, Centre);
		UICamera.Tap(four, Centre);
		UICamera.Tap(other, Centre);
		UICamera.Tap(four, Centre);
		UICamera.Tap(four, Centre);
		GameHost.Step(0.5f);
		Assert.Equal(cards, Cards(game));
		Assert.Equal(3, GL.Inst.LocalDataMgr.m_Item.Hammer);

		// The third in a row: the card is gone, its points with it, one hammer used.
		UICamera.Tap(four, Centre);
		GameHost.Step(1f);
		Assert.Equal(0, game.GetValueCount(4));
		Assert.Equal(cards - 1, Cards(game));
		Assert.Equal(score - 2, game.score);
		Assert.Equal(2, GL.Inst.LocalDataMgr.m_Item.Hammer);
		Assert.True(four == null);
		Assert.Empty(Player.Errors);
	}
}
