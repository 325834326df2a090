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

	/// Waits until the text box has typed out a scene whose first line is line1.
	static void WaitForScene(string line1)
	{
		Assert.True(GameHost.StepUntil(() => Line(1) == line1 && Line(3).Length > 0 && !GameObject.Find(UI + "Anchor_MM/VisualNovelFG").activeSelf),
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
		Assert.True(GameHost.StepUntil(() => GameObject.Find(UI + "Anchor_MM/Title").activeSelf));
		Assert.Equal("742", GameObject.Find(UI + "Anchor_MM/Title/CalUI/Year/YearNum").GetComponent<UILabel>().text);
		Assert.Equal("3", GameObject.Find(UI + "Anchor_MM/Title/CalUI/Month/MonthNum").GetComponent<UILabel>().text);
		WaitForScene("In the 742nd year of the Kingdom of Orpheia,");
		Assert.True(GameObject.Find(UI + "Anchor_TL/OutBtn").activeSelf);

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
}
