using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.StandIn;

// Shared by the tests that run the game as the engine does: a fresh process, the start scene's
// object, and the frame loop stepped until something holds.
public static class GameHost
{
	public const float FRAME = 1f / 30f;

	/// As a new process: the engine stand-in reset, every static field of the game back to its
	/// initial value, persistent data in dataPath (a new folder when null), which is returned.
	public static string NewProcess(string dataPath = null)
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
		Player.DataPath = dataPath ?? Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
		if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("GAME_SERVER_URL")))
			Environment.SetEnvironmentVariable("GAME_SERVER_URL", "http://127.0.0.1:8080/AppRanking/main.do");
		return Player.DataPath;
	}

	/// The start scene: its one object, "GlobalScripts", with Orpheus_Application.
	public static void Start()
	{
		new GameObject("GlobalScripts").AddComponent<Orpheus_Application>();
	}

	/// A new process (see NewProcess) started and stepped until the main scene has faded in.
	public static string StartToMain(string dataPath = null)
	{
		string path = NewProcess(dataPath);
		Start();
		if (!StepUntil(() => GL.Inst.SceneMgr != null && GL.Inst.SceneMgr.CurrSceneType == GLEnum.SceneType.Orpheus_Main))
			throw new Exception("the main scene was not reached" + (Player.Errors.Count > 0 ? ": " + Player.Errors[0] : ""));
		Step(1f);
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

	/// A finger drawn across the screen (x right, y up, in pixels): pressed in the lower half (not
	/// at the exact centre, the UI camera's origin), moved over three frames, released.
	public static void Swipe(Vector2 pixels)
	{
		Vector3 from = new Vector3(Screen.width / 2f, Screen.height / 3f, 0f);
		Player.MousePosition = from;
		Player.MouseButtons[0] = true;
		Player.Step(FRAME);
		for (int i = 1; i <= 3; i++)
		{
			Player.MousePosition = from + (Vector3)(pixels * i / 3f);
			Player.Step(FRAME);
		}
		Player.MouseButtons[0] = false;
		Player.Step(FRAME);
	}

	/// Steps frames, waiting in real time between them, until done() holds (true) or maxRealSeconds
	/// have passed (false): for replies from outside the loop, such as HTTP.
	public static bool StepUntilReal(Func<bool> done, float maxRealSeconds = 10f)
	{
		DateTime end = DateTime.UtcNow.AddSeconds(maxRealSeconds);
		for (; !done(); System.Threading.Thread.Sleep(5))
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
}
