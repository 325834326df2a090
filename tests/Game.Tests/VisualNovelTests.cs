using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The visual-novel stories: a story played on the frame loop through VisualNovelUI and routed by
// GL.m_GameVNMode, the replay list, and the data rules the scenes rest on.
public class VisualNovelTests
{
	const string UI = "VisualNovelRoot(Clone)/VisualNovelPanel/VisualNovelUI/";

	static void Tap(string path)
	{
		GameObject go = GameObject.Find(path);
		Assert.True(go != null, "no active object " + path);
		UICamera.Tap(go, new Vector2(Screen.width / 2f, Screen.height / 2f));
		GameHost.Step(0.1f);
	}

	static string Line(int n)
	{
		GameObject go = GameObject.Find(UI + "Anchor_MM/Contents/LabelOffset/Content0" + n);
		return go == null ? null : go.GetComponent<UILabel>().text;
	}

	/// Waits until the text box (GameObject.Find sees only active objects) has typed out a scene whose first line is line1.
	static void WaitForScene(string line1)
	{
		Assert.True(GameHost.StepUntil(() => Line(1) == line1 && Line(3).Length > 0 && GameObject.Find(UI + "Anchor_MM/VisualNovelFG") == null),
			"scene not shown: " + line1 + " (shown: " + Line(1) + ")" + (Player.Errors.Count > 0 ? " " + Player.Errors[0] : ""));
	}

	static void Next()
	{
		Tap(UI + "Anchor_MM/Contents/ContentsBG");
	}

	[Fact]
	public void TheTutorialStoryOfTheFirstStagePlaysThroughItsBranchAndRoutesToTheStage()
	{
		GameHost.StartToMain();
		Tap("StageGroup/Stage1/Icon");

		// The opening: the title card and the map pan, then the text.
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.VisualNovelScene));
		Assert.True(GameHost.StepUntil(() => GameObject.Find(UI + "Anchor_MM/Title/CalUI/Year/YearNum").GetComponent<UILabel>().text != ""));
		Assert.Equal("742", GameObject.Find(UI + "Anchor_MM/Title/CalUI/Year/YearNum").GetComponent<UILabel>().text);
		Assert.Equal("3", GameObject.Find(UI + "Anchor_MM/Title/CalUI/Month/MonthNum").GetComponent<UILabel>().text);
		WaitForScene("In the 742nd year of the Kingdom of Orpheia,");
		Assert.NotNull(GameObject.Find(UI + "Anchor_TL/OutBtn"));

		Next();
		WaitForScene("I am Elin, keeper of the Dawn Shrine.");
		Assert.Equal("Elin", GameObject.Find(UI + "Anchor_MM/Contents/NameTitle/LabelOffset/TitleLabel").GetComponent<UILabel>().text);
		Assert.Equal("[2D1601FF]2048[-] is the card of the High One. It must be rebuilt.", Line(3));
		Next();
		WaitForScene("The ground shakes! Another card has fallen.");
		Next();
		WaitForScene("But weeds of shadow creep in through the crack,");

		// The choice: two nodes; the second leads to Aurel.
		Next();
		Assert.True(GameHost.StepUntil(() => Player.Objects.Count(o => o.GetComponent<VNBranchNodeUI>() != null) == 2));
		VNBranchNodeUI[] nodes = Player.Objects.Select(o => o.GetComponent<VNBranchNodeUI>()).Where(n => n != null).ToArray();
		Assert.Equal(new[] { "Gather the fallen cards myself.", "Pray to the gods for guidance." },
			nodes.OrderBy(n => n.m_BranchData.ID).Select(n => n.transform.Find("LabelOffset/NodeLabel").GetComponent<UILabel>().text));
		UICamera.Tap(nodes.Single(n => n.m_BranchData.ID == 1).gameObject, Vector2.zero);
		WaitForScene("Child of the shrine, I am Aurel of the Forge.");
		Assert.Equal("Aurel", GameObject.Find(UI + "Anchor_MM/Contents/NameTitle/LabelOffset/TitleLabel").GetComponent<UILabel>().text);
		Next();
		WaitForScene("So began the keeper's long task.");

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

		Tap("Btn_VisualNovel_Popup_Open");
		Assert.True(GameHost.StepUntil(() => GameObject.Find("ItemPanel/ReplayItemUI0/Anchor_R/Offset/ButtonUI/Replay") != null));
		Assert.Equal("Chronicles of the Rift", GameObject.Find("ReplayItemUI0/Anchor_M/Offset/DescriptionUI/Title/LabelOffset/TitleLabel").GetComponent<UILabel>().text);
		Assert.Null(GameObject.Find("ItemPanel/ReplayItemUI1"));
		Tap("ItemPanel/ReplayItemUI0/Anchor_R/Offset/ButtonUI/Replay");

		// The category's episodes: two of three seen, their tiles playable.
		Assert.True(GameHost.StepUntil(() => GameObject.Find("VisualNovelListUI/TitleUI/LabelOffset/CountLabel") != null));
		Assert.Equal("2/3", GameObject.Find("VisualNovelListUI/TitleUI/LabelOffset/CountLabel").GetComponent<UILabel>().text);
		PopupCommonVNCategoryProfileUI[] tiles = Player.Objects.Select(o => o.GetComponent<PopupCommonVNCategoryProfileUI>()).Where(t => t != null && t.m_QuestType == GLEnum.QuestType.None).ToArray();
		Assert.Equal(new[] { 1, 3, 0 }, tiles.Select(t => t.m_VisualNovelID));
		UICamera.Tap(tiles[0].transform.Find("ProfileSprite").gameObject, Vector2.zero);

		// The replay (the log holds the story's Finish scene): from the first scene, with the way
		// out offered; skip runs to the choice.
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.VisualNovelScene));
		WaitForScene("In the 742nd year of the Kingdom of Orpheia,");
		Assert.NotNull(GameObject.Find(UI + "Anchor_TL/OutBtn"));
		Assert.Equal("OnNextBtnClickForReplay", GameObject.Find(UI + "Anchor_MM/Contents/ContentsBG").GetComponent<UIButton>().onClick[0].methodName);
		Tap(UI + "Anchor_TR/SkipBtn");
		WaitForScene("But weeds of shadow creep in through the crack,");
		Next();
		Assert.True(GameHost.StepUntil(() => Player.Objects.Count(o => o.GetComponent<VNBranchNodeUI>() != null) == 2));
		UICamera.Tap(Player.Objects.Select(o => o.GetComponent<VNBranchNodeUI>()).Single(n => n != null && n.m_BranchData.ID == 0).gameObject, Vector2.zero);
		WaitForScene("I will not wait for the heavens to save us.");
		Next();
		WaitForScene("So began the keeper's long task.");
		Next();

		// Asked to go on, the next story of the list replays; its map scene moves on by itself.
		Assert.True(GameHost.StepUntil(() => GameObject.Find("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn00") != null));
		Tap("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn00");
		WaitForScene("The cracks around the shrine are sealed at last.");
		WaitForScene("Do you hear it? Voices are whispering in the wind.");
		Next();
		WaitForScene("Go, then, keeper. The road west is long.");
		Next();

		// The list is done: back to the map, the stages' state untouched.
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
		Assert.True(GameHost.StepUntil(() => GameObject.Find("ChapterInfo/StarSum") != null));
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
		WaitForScene("Gold from the forge's heart, and stars of crystal.");
		Next();
		WaitForScene("Thank you, Lord Aurel!");
		Next();

		// Next stage, or the map: the map.
		Assert.True(GameHost.StepUntil(() => GameObject.Find("ChoicePopup(Clone)/PopupPanel/Anchor_MM/Offset/BGSprite/ButtonGroup/Offset/Btn_No") != null));
		Assert.Equal(3, GL.Inst.LocalDataMgr.m_StageInfo.indexStage);
		Tap("ChoicePopup(Clone)/PopupPanel/Anchor_MM/Offset/BGSprite/ButtonGroup/Offset/Btn_No");
		Assert.True(GameHost.StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main));
		Assert.True(GL.Inst.LocalDataMgr.m_RewardVNData.FindID(2));
		Assert.Empty(Player.Errors);
	}
}
