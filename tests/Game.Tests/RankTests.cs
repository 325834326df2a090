using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

public class RankTests
{
	static void Swipe(Vector2 dir)
	{
		Vector3 centre = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
		Player.MousePosition = centre;
		Player.MouseButtons[0] = true;
		Player.Step(GameHost.FRAME);
		for (int i = 1; i <= 3; i++) { Player.MousePosition = centre + (Vector3)(dir * (100f * i)); Player.Step(GameHost.FRAME); }
		Player.MouseButtons[0] = false;
		GameHost.Step(0.5f);
	}

	[Fact]
	public void Scratch()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			string before = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
			try
			{
				GameHost.StartToMain();
				UICamera.Tap(GameObject.Find("Btn_StageScene_Open"), Vector2.zero);
				Assert.True(GameHost.WaitUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Stage), string.Join("\n", Player.Errors));
				GameHost.Step(2f);
				Console.WriteLine("token " + GL.Inst.RankMgr.AccessToken + " score mode " + GL.Inst.m_ScoreMode);
				Vector2[] dirs = { new Vector2(0, 1), new Vector2(-1, 0), new Vector2(0, 1), new Vector2(1, 0) };
				for (int i = 0; i < 400 && GameObject.Find("GameResultPopup(Clone)") == null && Player.Errors.Count == 0; i++)
					Swipe(dirs[i % 4]);
				Console.WriteLine("errors " + string.Join("\n", Player.Errors));
				Console.WriteLine("popup " + (GameObject.Find("GameResultPopup(Clone)") != null) + " score " + (GameObject.FindObjectOfType(typeof(Stage)) as Stage)?.BindGame.score);
				foreach (var l in Player.Objects.Select(o => o.GetComponent<UILabel>()).Where(l => l != null && l.gameObject.activeInHierarchy))
					Console.WriteLine(l.transform.name + ": " + l.text);
				return;
				UICamera.Tap(GameObject.Find("Btn_Rank_Popup_Open"), Vector2.zero);
				Assert.True(GameHost.WaitUntil(() => GameObject.Find("ScoreRankListPopup(Clone)") != null), string.Join("\n", Player.Errors));
				GameHost.Step(1f);
				foreach (var l in Player.Objects.Select(o => o.GetComponent<UILabel>()).Where(l => l != null && l.gameObject.activeInHierarchy))
					Console.WriteLine(l.transform.name + ": " + l.text);
				Assert.Empty(Player.Errors);
			}
			finally { Environment.SetEnvironmentVariable("GAME_SERVER_URL", before); }
		}
	}
}
