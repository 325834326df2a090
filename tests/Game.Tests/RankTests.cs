using System;
using System.Linq;
using System.Net;
using System.Text;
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

	[Fact]
	public void ARefusedTokenOrRankingShowsTheAlertAndStaysOnTheMap()
	{
		string url;
		byte[] refusal = SecurityUtil.Encrypt(CompressUtil.Compress(Encoding.UTF8.GetBytes("{\"ResCode\":1}")));
		using (HttpListener server = NetworkGame.Answering(200, refusal, out url))
		{
			StartToMain(url);

			// Score mode: the token is refused, so the alert shows and the map stays (a failed token once counted as success).
			Tap("Btn_StageScene_Open");
			Assert.True(GameHost.StepUntilReal(() => Shown("AlertPopup(Clone)")));
			GameHost.Step(1f);
			Assert.False(GL.Inst.m_ScoreMode);
			Assert.Equal(GLEnum.SceneType.Orpheus_Main, GL.Inst.SceneMgr.CurrSceneType);
			Assert.False(Shown("LoadingPopup(Clone)"));
			Tap("AlertPopup(Clone)/PopupPanel/Anchor_MM/Offset/ButtonUI/Btn01");
			GameHost.Step(1f);
			Assert.False(Shown("AlertPopup(Clone)"));

			// The ranking: the refused list shows the alert too (its reply was read as a list and threw), and no list.
			Tap("Btn_Rank_Popup_Open");
			Assert.True(GameHost.StepUntilReal(() => Shown("AlertPopup(Clone)")));
			GameHost.Step(1f);
			Assert.False(Shown("ScoreRankListPopup(Clone)"));
			Assert.False(Shown("LoadingPopup(Clone)"));
			Assert.Equal(GLEnum.SceneType.Orpheus_Main, GL.Inst.SceneMgr.CurrSceneType);
			Assert.Empty(Player.Errors);
		}
	}
}
