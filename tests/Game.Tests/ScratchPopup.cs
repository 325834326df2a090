using System;
using System.Linq;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;
using Xunit.Abstractions;

public class ScratchPopup
{
	private readonly ITestOutputHelper m_Out;
	public ScratchPopup(ITestOutputHelper o) { m_Out = o; }

	[Fact]
	public void QuestScratch()
	{
		using (GameServer server = new GameServer(0))
		{
			server.Start();
			string before = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", server.Url);
			try { GameHost.StartToMain(); } finally { Environment.SetEnvironmentVariable("GAME_SERVER_URL", before); }
			QuestListPopup popup = GL.Inst.PopupMgr.ShowPopup<QuestListPopup>();
			popup.ActiveTab = GLEnum.QuestListType.Main;
			for (int i = 0; i < 40; i++)
			{
				GameHost.Step(0.1f);
				System.Threading.Thread.Sleep(30);
				m_Out.WriteLine(i + " loading=" + (GameObject.Find("LoadingPopup(Clone)") != null) + " net=" + GL.Inst.NetworkProgress);
			}
			foreach (GameObject o in Player.Objects)
			{
				UILabel l = o.GetComponent<UILabel>();
				if (l != null && !string.IsNullOrEmpty(l.text)) m_Out.WriteLine(o.name + ": " + l.text);
			}
			foreach (Exception e in Player.Errors) m_Out.WriteLine("ERR " + e);
		}
	}
}
