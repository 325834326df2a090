using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Threading;
using UnityEngine;
using UnityEngine.StandIn;
using Utile.Enums;
using Xunit;

// Shared by the tests that run the game as the engine does: a fresh process, the start scene's
// object, the frame loop stepped until something holds, and a player's taps and swipes.
public static class GameHost
{
	public const float FRAME = 1f / 30f;

	/// As a new process: the engine stand-in reset, every static field of the game back to its
	/// initial value, persistent data in dataPath (a new folder when null), which is returned, and
	/// the game server at url (127.0.0.1:8080 when null).
	public static string NewProcess(string dataPath = null, string url = null)
	{
		Player.Reset();
		foreach (Type type in typeof(GL).Assembly.GetTypes())
		{
			if (type.ContainsGenericParameters || type.IsDefined(typeof(CompilerGeneratedAttribute), false))
				continue;
			foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (!f.IsLiteral && !f.IsInitOnly)
					f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
			if (type.TypeInitializer != null)
			{
				// Reflection will not run a type initializer twice; a call from IL does.
				DynamicMethod rerun = new DynamicMethod("cctor", null, Type.EmptyTypes, type.Module, true);
				ILGenerator il = rerun.GetILGenerator();
				il.Emit(OpCodes.Call, type.TypeInitializer);
				il.Emit(OpCodes.Ret);
				rerun.Invoke(null, null);
			}
		}
		Player.DataPath = dataPath ?? System.IO.Path.Combine(System.IO.Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		Environment.SetEnvironmentVariable("GAME_SERVER_URL", url ?? "http://127.0.0.1:8080" + GameServer.PATH);
		return Player.DataPath;
	}

	/// The start scene: its one object, "GlobalScripts", with Orpheus_Application.
	public static void Start()
	{
		new GameObject("GlobalScripts").AddComponent<Orpheus_Application>();
	}

	/// The started game stepped until the main scene has faded in.
	public static void ToMain()
	{
		if (!StepUntil(() => GL.Inst.SceneMgr != null && GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main))
			throw new Exception("the main scene was not reached" + (Player.Errors.Count > 0 ? ": " + Player.Errors[0] : ""));
		Step(1f);
	}

	/// A new process (see NewProcess) started to the main scene.
	public static string StartToMain(string dataPath = null, string url = null)
	{
		string path = NewProcess(dataPath, url);
		Start();
		ToMain();
		return path;
	}

	public static void Step(float seconds)
	{
		for (float t = 0f; t < seconds - 0.0001f; t += FRAME)
			Player.Step(FRAME);
	}

	/// Steps frames until done() holds (true) or maxSeconds of game time have passed (false).
	public static bool StepUntil(Func<bool> done, float maxSeconds = 30f)
	{
		for (float t = 0f; !done(); t += FRAME)
		{
			if (t >= maxSeconds)
				return false;
			Player.Step(FRAME);
		}
		return true;
	}

	/// Steps frames, waiting in real time between them, until done() holds (true) or maxRealSeconds
	/// have passed (false): for replies from outside the loop, such as HTTP.
	public static bool StepUntilReal(Func<bool> done, float maxRealSeconds = 20f)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(maxRealSeconds);
		for (; !done(); Thread.Sleep(5))
		{
			if (DateTime.UtcNow >= end)
				return false;
			Player.Step(FRAME);
		}
		return true;
	}

	/// A key held for one frame and released in the next.
	public static void Press(KeyCode key)
	{
		Player.Keys.Add(key);
		Player.Step(FRAME);
		Player.Keys.Remove(key);
		Player.Step(FRAME);
	}

	/// A tap at the screen's centre on the active object at path.
	public static void Tap(string path)
	{
		GameObject go = GameObject.Find(path);
		Assert.True(go != null, path + " is not on screen");
		UICamera.Tap(go, new Vector2(Screen.width / 2f, Screen.height / 2f));
	}

	public static bool Shown(string path) { return GameObject.Find(path) != null; }

	public static string Label(string path) { return GameObject.Find(path).GetComponent<UILabel>().text; }

	public static T[] All<T>() where T : Component
	{
		return Player.Objects.Select(o => o.GetComponent<T>()).Where(c => c != null).ToArray();
	}

	public static Stage TheStage { get { return All<Stage>().FirstOrDefault(); } }

	/// The stage's icon on the map tapped, and the stage scene's 3-2-1 count waited out.
	public static Stage EnterStage(int stageNumber)
	{
		Tap("StageGroup/Stage" + stageNumber + "/Icon");
		Assert.True(StepUntil(() => GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Stage && TheStage != null));
		Step(4.5f);
		return TheStage;
	}

	/// A finger pressed at from, drawn by over the frames, then let go.
	public static void Swipe(Vector3 from, Vector2 by, int frames)
	{
		Player.MouseButtons[0] = true;
		for (int i = 0; i <= frames; i++)
		{
			Player.MousePosition = from + (Vector3)(by * i / Math.Max(frames, 1));
			Player.Step(FRAME);
		}
		Player.MouseButtons[0] = false;
		Player.Step(FRAME);
	}

	/// Swiped as a player would, cards kept to the bottom left (down, else left, else right, else
	/// up: a finger drawn 300 pixels over three frames), until done() holds.
	public static void SwipeUntil(Func<bool> done)
	{
		Vector2[] order = { new Vector2(0, -300), new Vector2(-300, 0), new Vector2(300, 0), new Vector2(0, 300) };
		Func<string> board = () => string.Join(",", Enumerable.Range(0, 16).Select(i => TheStage.BindGame.table.GetValue(i % 4, i / 4)));
		for (int n = 0; n < 400 && !done(); n++)
			foreach (Vector2 swipe in order)
			{
				string before = board();
				Swipe(new Vector3(Screen.width / 2f, Screen.height / 3f, 0f), swipe, 3);
				Step(0.2f);
				if (before != board())
					break;
			}
	}

	/// The result as the stage hands it to its HUD (a non-clear becomes a lucky chance at random
	/// there), and its popup shown.
	public static void ShowResult(GameResult result)
	{
		TheStage.PlayGame(false);
		TheStage.luckyChanceCheck = result == GameResult.LuckyChance;
		GameObject.Find("StageUI").GetComponent<Orpheus_StageUI>().ResultShowCtrl(false, result, false, false);
		Assert.True(StepUntil(() => Shown("GameResultPopup(Clone)")));
		Step(0.5f);
		Assert.Equal("Result_" + result, ResultShown);
	}

	public static string ResultShown { get { return GameObject.Find("Offset/ResultSprite").GetComponent<UISprite>().spriteName; } }

	/// Makes a request through GL.Inst.HttpNetMgr and runs frames until its callback: it must come
	/// once, on the frame loop's thread, with the progress flag cleared and no error thrown.
	public static T Send<T>(Action<IHttpNetworkManager, Action<CommonCBData>> request) where T : CommonCBData
	{
		CommonCBData reply = null;
		int calls = 0, thread = -1;
		request(GL.Inst.HttpNetMgr, cbData => { reply = cbData; calls++; thread = Environment.CurrentManagedThreadId; });
		StepUntilReal(() => calls > 0);
		Player.Step(FRAME);
		Assert.Equal(1, calls);
		Assert.Equal(Environment.CurrentManagedThreadId, thread);
		Assert.False(GL.Inst.NetworkProgress);
		Assert.Empty(Player.Errors);
		return Assert.IsType<T>(reply);
	}

	public static int FreePort()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return port;
	}

	/// A web server on 127.0.0.1 that answers every request with one status and body, and counts them.
	public sealed class Answering : IDisposable
	{
		readonly HttpListener m_Listener = new HttpListener();
		public readonly string Url = "http://127.0.0.1:" + FreePort() + "/";
		public int Requests;

		public Answering(int status, byte[] body)
		{
			m_Listener.Prefixes.Add(Url);
			m_Listener.Start();
			new Thread(() =>
			{
				try
				{
					while (true)
					{
						HttpListenerContext c = m_Listener.GetContext();
						Interlocked.Increment(ref Requests);
						c.Response.StatusCode = status;
						c.Response.OutputStream.Write(body, 0, body.Length);
						c.Response.Close();
					}
				}
				catch (Exception) { }
			}) { IsBackground = true }.Start();
		}

		public void Dispose() { m_Listener.Close(); }
	}
}
