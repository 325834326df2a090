using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The part of the game's start that the protocols need, made as GL makes it: DM's data, the
// managers of GL.InitLang (HttpNetworkManager.Init reads GAME_SERVER_URL) and the TimeManager of
// GL.InitManagers, on a fresh frame loop. GL and DM are process-wide singletons: made anew here.
internal static class NetworkGame
{
	public static void Start(string serverUrl)
	{
		Player.Reset();
		Player.DataPath = Path.Combine(Path.GetTempPath(), "game-net-tests", Guid.NewGuid().ToString("N"));
		typeof(GL).GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		typeof(DM).GetField("m_Instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		DM.Inst.Create();

		GameObject managers = new GameObject("ManagerScripts");
		managers.transform.parent = new GameObject("GlobalScripts").transform;
		SetGLField("m_MgrScriptsObj", managers);
		string before = Environment.GetEnvironmentVariable("GAME_SERVER_URL");
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", serverUrl);
		GL.Inst.InitLang();
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", before);

		TimeManager timeMgr = managers.AddComponent<TimeManager>();
		SetGLField("m_TimeMgr", timeMgr);
		timeMgr.Init();
	}

	private static void SetGLField(string name, object value)
	{
		typeof(GL).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(GL.Inst, value);
	}

	/// <summary>
	/// Makes a request through GL.Inst.HttpNetMgr and runs frames until its callback: it must come
	/// once, on the frame loop's thread, with the progress flag cleared and no error thrown.
	/// </summary>
	public static T Send<T>(Action<IHttpNetworkManager, Action<CommonCBData>> request) where T : CommonCBData
	{
		CommonCBData reply = null;
		int calls = 0, thread = -1;
		request(GL.Inst.HttpNetMgr, cbData => { reply = cbData; calls++; thread = Environment.CurrentManagedThreadId; });
		DateTime end = DateTime.UtcNow.AddSeconds(20);
		while (calls == 0 && DateTime.UtcNow < end)
		{
			Player.Step(0.02f);
			Thread.Sleep(2);
		}
		Player.Step(0.02f);

		Assert.Equal(1, calls);
		Assert.Equal(Environment.CurrentManagedThreadId, thread);
		Assert.False(GL.Inst.NetworkProgress);
		Assert.Empty(Player.Errors);
		return Assert.IsType<T>(reply);
	}

	/// <summary>A server that answers every request with this status and body (port 0: a free one).</summary>
	public static HttpListener Answering(int status, byte[] body, out string url)
	{
		int port = FreePort();
		url = "http://127.0.0.1:" + port + GameServer.PATH;
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
		listener.Start();
		Task.Run(async () =>
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try { context = await listener.GetContextAsync(); }
				catch (Exception) { return; }
				context.Response.StatusCode = status;
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}
		});
		return listener;
	}

	public static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}
}
