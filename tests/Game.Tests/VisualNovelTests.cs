using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The visual-novel stories: a story played on the frame loop through VisualNovelUI and routed by
// GL.m_GameVNMode, the replay list, and the data rules the scenes rest on.
public class VisualNovelTests
{
	const string UI = "VisualNovelRoot(Clone)/VisualNovelPanel/VisualNovelUI/";

	static string Line(int n)
	{
		GameObject go = GameObject.Find(UI + "Anchor_MM/Contents/LabelOffset/Content0" + n);
		return go == null ? null : go.GetComponent<UILabel>().text;
	}

	/// Waits until the text box has typed out a scene whose first line is line1 (the typing cover is
	/// off: GameObject.Find sees only active objects); in real time while the server is asked.
	static void WaitForScene(string line1, bool realTime = false)
	{
		Func<bool> shown = () => Line(1) == line1 && !GameHost.Shown(UI + "Anchor_MM/VisualNovelFG");
		Assert.True(realTime ? GameHost.StepUntilReal(shown) : GameHost.StepUntil(shown),
			"scene not shown: " + line1 + " (shown: " + Line(1) + ")" + (Player.Errors.Count > 0 ? " " + Player.Errors[0] : ""));
	}

	static void Next()
	{
		GameHost.Tap(UI + "Anchor_MM/Contents/ContentsBG");
		GameHost.Step(0.1f);
	}

	[Fact]
	public void TheTutorialStoryOfTheFirstStagePlaysThroughItsBranchAndRoutesToTheStage()
	{
		GameHost.StartToMain();
		GameHost.Tap("StageGroup/Stage1/Icon");

		// The opening: the title card and the map pan, then the text.
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.VisualNovelScene));
		Assert.True(GameHost.StepUntil(() => GameHost.Label(UI + "Anchor_MM/Title/CalUI/Year/YearNum") != ""));
		Assert.Equal("742", GameHost.Label(UI + "Anchor_MM/Title/CalUI/Year/YearNum"));
		Assert.Equal("3", GameHost.Label(UI + "Anchor_MM/Title/CalUI/Month/MonthNum"));
		WaitForScene("In the 742nd year of the Kingdom of Orpheia,");
		Assert.NotNull(GameObject.Find(UI + "Anchor_TL/OutBtn"));

		Next();
		WaitForScene("I am Elin, keeper of the Dawn Shrine.");
		Assert.Equal("Elin", GameHost.Label(UI + "Anchor_MM/Contents/NameTitle/LabelOffset/TitleLabel"));
		Assert.Equal("[2D1601FF]2048[-] is the card of the High One. It must be rebuilt.", Line(3));
		Next();
		WaitForScene("The ground shakes! Another card has fallen.");
		Assert.Equal(new[] { 1 }, GameHost.All<VNCharacterUI>().Select(c => c.m_CharacterCodeData.ID));
		Assert.Equal("VN_FX_Light", GameHost.All<VNEffectUI>().Single().m_SceneEffectData.EffectSprite);
		Next();
		WaitForScene("But weeds of shadow creep in through the crack,");

		// The choice: two nodes; the second leads to Aurel.
		Next();
		Assert.True(GameHost.StepUntil(() => GameHost.All<VNBranchNodeUI>().Length == 2));
		VNBranchNodeUI[] nodes = GameHost.All<VNBranchNodeUI>();
		Assert.Equal(new[] { "Gather the fallen cards myself.", "Pray to the gods for guidance." },
			nodes.OrderBy(n => n.m_BranchData.ID).Select(n => n.transform.Find("LabelOffset/NodeLabel").GetComponent<UILabel>().text));
		UICamera.Tap(nodes.Single(n => n.m_BranchData.ID == 1).gameObject, Vector2.zero);
		WaitForScene("Child of the shrine, I am Aurel of the Forge.");
		Assert.Equal("Aurel", GameHost.Label(UI + "Anchor_MM/Contents/NameTitle/LabelOffset/TitleLabel"));
		Assert.Equal(new[] { 1, 2 }, GameHost.All<VNCharacterUI>().Select(c => c.m_CharacterCodeData.ID).OrderBy(id => id));
		Next();
		WaitForScene("So began the keeper's long task.");

		// The history: the six scenes seen and the choice made.
		GameHost.Tap(UI + "Anchor_TR/LogBtn");
		GameHost.Step(0.1f);
		Assert.Equal(7, Player.Objects.Count(o => o.name == "LogItemUI(Clone)"));
		Assert.Contains(GameHost.All<UILabel>(), label => label.text == "Pray to the gods for guidance." && label.name == "ContentsLabel(Clone)");
		GameHost.Tap(UI + "Anchor_TR/LogCloseBtn");
		GameHost.Step(0.1f);

		// The end: the story is seen (the stage opens at once next time), unlocked for replay, and
		// the stage follows.
		Assert.False(GL.Inst.LocalDataMgr.m_StageInfo.GetTutorialOpenCheck(1));
		Next();
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Stage));
		Assert.True(GL.Inst.LocalDataMgr.m_StageInfo.GetTutorialOpenCheck(1));
		Assert.True(GL.Inst.LocalDataMgr.m_RewardVNData.FindID(1));
	}

	[Fact]
	public void UnlockedStoriesReplayFromTheReplayListOneAfterAnotherAndReturnToTheMap()
	{
		// Saved data: stories 1 and 3 were seen to their end (story 2 of their category was not).
		string dataPath = GameHost.NewProcess();
		PlayerPrefs.SetString("dataInfo", "{\"vnIDList\":[1,3]}");
		GameHost.StartToMain(dataPath);

		// The list and its episodes find their profile atlas (the engine's warnings go to standard error).
		TextWriter stderr = Console.Error;
		StringWriter log = new StringWriter();
		Console.SetError(log);
		GameHost.Tap("Btn_VisualNovel_Popup_Open");
		Assert.True(GameHost.StepUntil(() => GameHost.Shown("ItemPanel/ReplayItemUI0/Anchor_R/Offset/ButtonUI/Replay")));
		Assert.Equal("Chronicles of the Rift", GameHost.Label("ReplayItemUI0/Anchor_M/Offset/DescriptionUI/Title/LabelOffset/TitleLabel"));
		Assert.Null(GameObject.Find("ItemPanel/ReplayItemUI1"));
		GameHost.Tap("ItemPanel/ReplayItemUI0/Anchor_R/Offset/ButtonUI/Replay");
		GameHost.Step(0.1f);

		// The category's episodes: two of three seen, their tiles playable.
		Assert.True(GameHost.StepUntil(() => GameHost.Shown("VisualNovelListUI/TitleUI/LabelOffset/CountLabel")));
		Assert.Equal("2/3", GameHost.Label("VisualNovelListUI/TitleUI/LabelOffset/CountLabel"));
		PopupCommonVNCategoryProfileUI[] tiles = GameHost.All<PopupCommonVNCategoryProfileUI>().Where(t => t.m_QuestType == GLEnum.QuestType.None).ToArray();
		Assert.Equal(new[] { 1, 3, 0 }, tiles.Select(t => t.m_VisualNovelID));
		Console.SetError(stderr);
		Assert.DoesNotContain("Not Load Assets", log.ToString());
		UISprite profile = tiles[0].transform.Find("ProfileSprite").GetComponent<UISprite>();
		Assert.True(GL.Inst.HasAtlasSprite(profile.atlas, profile.spriteName));
		UICamera.Tap(profile.gameObject, Vector2.zero);

		// The replay (the log holds the story's Finish scene): from the first scene, with the way
		// out offered; skip runs to the choice.
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.VisualNovelScene));
		WaitForScene("In the 742nd year of the Kingdom of Orpheia,");
		Assert.NotNull(GameObject.Find(UI + "Anchor_TL/OutBtn"));
		GameHost.Tap(UI + "Anchor_TR/SkipBtn");
		WaitForScene("But weeds of shadow creep in through the crack,");
		Next();
		Assert.True(GameHost.StepUntil(() => GameHost.All<VNBranchNodeUI>().Length == 2));
		UICamera.Tap(GameHost.All<VNBranchNodeUI>().Single(n => n.m_BranchData.ID == 0).gameObject, Vector2.zero);
		WaitForScene("I will not wait for the heavens to save us.");
		Next();
		WaitForScene("So began the keeper's long task.");
		Next();

		// Asked to go on, the next story of the list replays; its map scene moves on by itself.
		Assert.True(GameHost.StepUntil(() => GameHost.Shown("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn00")));
		GameHost.Tap("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn00");
		WaitForScene("The cracks around the shrine are sealed at last.");
		WaitForScene("Do you hear it? Voices are whispering in the wind.");
		Next();
		WaitForScene("Go, then, keeper. The road west is long.");
		Next();

		// The list is done: back to the map, the stages' state untouched.
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
		Assert.True(GameHost.StepUntil(() => GameHost.Shown("ChapterInfo/StarSum")));
		Assert.False(GL.Inst.LocalDataMgr.m_StageInfo.GetTutorialOpenCheck(1));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheRewardStoryOfAClearedStageShowsItsRewardsAndOffersTheNextStage()
	{
		GameHost.StartToMain();
		// As after stage 1-3's clear, whose result popup opens its story.
		GL.Inst.LocalDataMgr.m_StageInfo.indexChapter = 0;
		GL.Inst.LocalDataMgr.m_StageInfo.indexStage = 2;
		GL.Inst.VNMgr.VNSceneEnter(GLEnum.GameVNMode.RewardVN, 2);

		WaitForScene("You have closed three cracks, little keeper.");
		Next();
		// Both rewards fly up, the second half a second after the first.
		Assert.True(GameHost.StepUntil(() => GameHost.All<CommonRewardEffect>().Length == 2, 2f));
		WaitForScene("Gold from the forge's heart, and stars of crystal.");
		Next();
		WaitForScene("Thank you, Lord Aurel!");
		Next();

		// Next stage, or the map: the map.
		Assert.True(GameHost.StepUntil(() => GameHost.Shown("ChoicePopup(Clone)/PopupPanel/Anchor_MM/Offset/BGSprite/ButtonGroup/Offset/Btn_No")));
		Assert.Equal(3, GL.Inst.LocalDataMgr.m_StageInfo.indexStage);
		GameHost.Tap("ChoicePopup(Clone)/PopupPanel/Anchor_MM/Offset/BGSprite/ButtonGroup/Offset/Btn_No");
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
		Assert.True(GL.Inst.LocalDataMgr.m_RewardVNData.FindID(2));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void TheClosingStoryOfAClearedStageEndsInItsResult()
	{
		GameHost.StartToMain();
		// As stage 1-4's first clear leaves it: the result kept for after its closing story.
		LocalDataManager.GameResultPopupInfo result = GL.Inst.LocalDataMgr.m_GameResultPopupInfo;
		result.m_PopupType = Utile.Enums.GameResult.Clear;
		result.m_Score = 162;
		result.m_StarCount = 3;
		Assert.False(GL.Inst.LocalDataMgr.m_StageInfo.GetTutorialOpenCheck(3));
		GL.Inst.VNMgr.VNSceneEnter(GLEnum.GameVNMode.FinishVN, 3);

		// The map scene moves on by itself after its time.
		WaitForScene("The cracks around the shrine are sealed at last.");
		WaitForScene("Do you hear it? Voices are whispering in the wind.");
		Next();
		WaitForScene("Go, then, keeper. The road west is long.");
		Next();

		Assert.True(GameHost.StepUntil(() => GameHost.Shown("GameResultPopup(Clone)/PopupPanel/Anchor_MM/Offset/ScoreLabel")));
		Assert.Equal("162", GameHost.Label("GameResultPopup(Clone)/PopupPanel/Anchor_MM/Offset/ScoreLabel"));
		Assert.True(GL.Inst.LocalDataMgr.m_StageInfo.GetTutorialOpenCheck(3));
		Assert.True(GL.Inst.LocalDataMgr.m_RewardVNData.FindID(3));
		Assert.Empty(Player.Errors);
	}

	[Fact]
	public void AStoryStartedWithAQuestLogsItsScenesOnTheServerAndOrdersTheQuestAtItsEnd()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			GameHost.StartToMain(url: server.Url);
			GameHost.Send<QuestListCBData>((net, cb) => net.QuestList(cb));
			UserQuestData quest = DM.Inst.UserInfoData.GetMainQuestData();
			Assert.Equal(1, quest.MissionData.VisualNovelID);

			// As the quest list starts a quest's story: its scenes come from the server.
			DM.Inst.VNDataMgr.SetCurrVisualNovel(1, quest, GL.Inst.SceneMgr.CurrSceneType);
			DM.Inst.VNDataMgr.ClearCurrVisualNovelLogData();
			GL.Inst.SceneMgr.CurrScene.LaunchNextScene(GLEnum.SceneType.VisualNovelScene, false);
			// Each scene waits for the player's tap.
			for (int i = 1; i <= 3; i++)
			{
				WaitForScene("Scene " + i + " of story 1.", true);
				Assert.False(GameHost.Shown(UI + "Anchor_TL/OutBtn"));
				GameHost.Step(5f);
				Assert.Equal("Scene " + i + " of story 1.", Line(1));
				Next();
			}

			// Its end posted, the quest is ordered on the way back to the map.
			Assert.True(GameHost.StepUntilReal(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main
				&& DM.Inst.UserInfoData.GetUserQuestData(quest.OrderedID).ProgressType == GLEnum.QuestProgressType.Reward));
			GameHost.Send<VisualNovelLogListCBData>((net, cb) => net.VisualNovelLogList(1, cb));
			Assert.True(DM.Inst.VNDataMgr.HasCurrVisualNovelLogEnd());
			Assert.Empty(Player.Errors);
		}
	}

	/// A story's scene data as the game loads it: the bundle in its TextAsset, then the JSON.
	static VisualNovelData LoadStory(int id)
	{
		string json = null;
		GL.Inst.LocalDataMgr.VNBundleDataLoad("JsonAssetBundles/VN_SceneData/Android/VisualNovelJson_EN_" + id, "vnSceneData_" + id + ".json", text => json = text);
		Assert.True(GameHost.StepUntil(() => json != null));
		VisualNovelData story = DM.Inst.VNDataMgr.GetVisualNovelData(id);
		story.ExtractVNSceneData(JsonUtility.FromJson<LocalDataManager.VisualNovelSceneData>(json));
		return story;
	}

	/// A scene of its own: its fields over an empty scene 1.
	static VNSceneData Scene(string fields)
	{
		string empty = "\"SceneID\":1,\"MapEffectList\":[],\"SceneBranchList\":[],\"SceneEffectList\":[],\"SceneRewardList\":[],\"SceneCharacterList\":[],";
		return new VNSceneData(JsonUtility.FromJson<LocalDataManager.VisualNovelSceneData>("{\"SceneDataList\":[{" + empty + fields + "}]}").SceneDataList[0]);
	}

	[Fact]
	public void TheEventSceneWalkFollowsSingleBranchesToAChoiceOrAnotherModeAndCarriesTheMusicOn()
	{
		GameHost.StartToMain();
		VisualNovelData story = LoadStory(1);

		Assert.Equal(104, story.GetNextEventScene(story.GetSceneData(101)).ID);
		Assert.Equal("BGM_VN_Shrine", story.GetSceneData(103).BGSound);
		Assert.Equal(107, story.GetNextEventScene(story.GetSceneData(105)).ID);
		Assert.Equal(107, story.GetNextEventScene(story.GetSceneData(107)).ID);
		Assert.Equal(202, LoadStory(2).GetNextEventScene(DM.Inst.VNDataMgr.GetVisualNovelData(2).StartSceneData).ID);
		Assert.Null(story.GetNextEventScene(null));

		// A single branch to a scene that is not there ends the walk with nothing.
		story.AddSceneData(Scene("\"SceneID\":901,\"SceneMode\":0,\"SceneBranchList\":[{\"NodeID\":0,\"NextSceneID\":999}]"));
		Assert.Null(story.GetNextEventScene(story.GetSceneData(901)));
	}

	[Fact]
	public void AnEffectLastsAsItsFadeTypeSaysAndASceneWaitsForItsLatestEffect()
	{
		GameHost.StartToMain();
		int[] fadeTypes = { 0, 1, 2, 4, 8, 14, 15, 16, 20 };
		VNSceneData scene = Scene("\"SceneEffectList\":[" + string.Join(",", fadeTypes.Select((type, i) =>
			"{\"EffectOrder\":" + i + ",\"FadeInOutType\":" + type + ",\"EffectDelay\":" + (type == 1 ? "1.0" : "0.0") + "}")) + "]");

		float[] durations = Enumerable.Range(0, fadeTypes.Length).Select(i => scene.GetEffectData(i).EffectDuration).ToArray();
		Assert.Equal(new[] { 0f, 0.8f, 0.6f, 0.7f, 0f, 0f, 1.4f, 1.5f, 0.7f }, durations);
		Assert.Equal(1.8f, scene.EffectMaxDelay, 3);
	}

	[Fact]
	public void AMapMarkTakesItsColourFromItsStatusType()
	{
		GameHost.StartToMain();
		List<VNSceneMapEffectData> marks = LoadStory(1).GetSceneData(101).GetMapEffectDataList();
		Assert.Equal(new Color(0xE0 / 255f, 0x40 / 255f, 0x3A / 255f, 1f), marks[0].Color);
		Assert.Equal(new Color(0x3A / 255f, 0x8F / 255f, 0xE0 / 255f, 1f), marks[2].Color);

		DM.Inst.VNDataMgr.AddMapTypeData(7, "80FF0040");
		DM.Inst.VNDataMgr.AddMapTypeData(8, "red");
		marks = Scene("\"MapEffectList\":[{\"StatusType\":7},{\"StatusType\":8},{\"StatusType\":9}]").GetMapEffectDataList();
		Assert.Equal(new Color(0x80 / 255f, 1f, 0f, 0x40 / 255f), marks[0].Color);
		Assert.Equal(new Color(0f, 0f, 0f, 0f), marks[1].Color);
		Assert.Equal(new Color(0f, 0f, 0f, 0f), marks[2].Color);
	}

	[Fact]
	public void TheReplayListHoldsOnlyUnlockedStoriesByCategoryInTheirOrder()
	{
		GameHost.StartToMain();
		VisualNovelDataMgr stories = DM.Inst.VNDataMgr;
		Assert.Empty(stories.GetCategoryDataList());

		Assert.True(GL.Inst.LocalDataMgr.m_RewardVNData.AddID(3));
		Assert.True(GL.Inst.LocalDataMgr.m_RewardVNData.AddID(1));
		Assert.False(GL.Inst.LocalDataMgr.m_RewardVNData.AddID(3));
		List<VisualNovelReplayData> list = stories.VisualNovelReplayDataList(stories.GetCategoryDataList(), DM.Inst.UserInfoData.GetUserQuestReplayList());
		Assert.Equal(new[] { 1 }, list.Select(category => category.VNCategoryData.CategoryID));
		Assert.Equal(new[] { 1, 3 }, list[0].VNReplayDataList.Select(story => story.VisualNovelID));
		Assert.Equal("Whispers Beyond the Wall", list[0].VNReplayDataList[1].Title);

		GL.Inst.LocalDataMgr.m_RewardVNData.AddID(4);
		list = stories.VisualNovelReplayDataList(stories.GetCategoryDataList(), DM.Inst.UserInfoData.GetUserQuestReplayList());
		Assert.Equal(new[] { 1, 2 }, list.Select(category => category.VNCategoryData.CategoryID).OrderBy(id => id));
	}
}
