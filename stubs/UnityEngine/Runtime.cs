// Stand-in for the game engine (not the engine): clock, input, screen, application, log and device settings.
using System;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public static class Time
	{
		internal static double s_Time, s_Real;

		public static float timeScale = 1f;
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float realtimeSinceStartup { get { return (float)s_Real; } }
		internal static int frameCount { get; private set; }

		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt;
			deltaTime = dt * timeScale;
			s_Time += deltaTime;
			s_Real += dt;
			frameCount++;
		}
		internal static void Reset() { s_Time = s_Real = 0; deltaTime = unscaledDeltaTime = 0; frameCount = 0; timeScale = 1f; }
	}

	public enum TouchPhase { Began }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	// Read per frame from what the host fed (StandIn.Player); no touches (the host's input is a mouse).
	public static class Input
	{
		static readonly bool[] s_Mouse = new bool[3], s_PrevMouse = new bool[3];
		static HashSet<KeyCode> s_Keys = new HashSet<KeyCode>(), s_PrevKeys = new HashSet<KeyCode>();

		public static bool multiTouchEnabled = true;
		public static Vector3 mousePosition { get; private set; }
		public static int touchCount { get { return 0; } }
		public static Touch GetTouch(int index) { throw new ArgumentOutOfRangeException(nameof(index)); }
		public static bool GetMouseButton(int button) { return s_Mouse[button]; }
		public static bool GetMouseButtonDown(int button) { return s_Mouse[button] && !s_PrevMouse[button]; }
		public static bool GetMouseButtonUp(int button) { return !s_Mouse[button] && s_PrevMouse[button]; }
		public static bool GetKeyDown(KeyCode key) { return s_Keys.Contains(key) && !s_PrevKeys.Contains(key); }
		public static bool GetKeyUp(KeyCode key) { return !s_Keys.Contains(key) && s_PrevKeys.Contains(key); }

		internal static void NextFrame()
		{
			Array.Copy(s_Mouse, s_PrevMouse, 3);
			Array.Copy(Player.MouseButtons, s_Mouse, 3);
			mousePosition = Player.MousePosition;
			s_PrevKeys = s_Keys;
			s_Keys = new HashSet<KeyCode>(Player.Keys);
		}
		internal static void Reset()
		{
			Array.Clear(s_Mouse);
			Array.Clear(s_PrevMouse);
			s_Keys.Clear();
			s_PrevKeys.Clear();
			mousePosition = Vector3.zero;
		}
	}

	public enum KeyCode { Escape, Menu, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4 }

	public static class Screen
	{
		public static int width { get; internal set; } = 1080;
		public static int height { get; internal set; } = 1920;
		public static bool fullScreen = true;
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum RuntimePlatform { WindowsPlayer, Android, IPhonePlayer }

	public static class Application
	{
		public static RuntimePlatform platform { get { return Player.Platform; } }
		/// <summary>
		/// Always English in this stub; Unity reports the device's language.
		/// </summary>
		public static SystemLanguage systemLanguage { get { return SystemLanguage.English; } }
		public static string persistentDataPath { get { return Player.DataPath; } }
		public static string dataPath { get { return AppContext.BaseDirectory; } }
		public static string streamingAssetsPath { get { return System.IO.Path.Combine(AppContext.BaseDirectory, "StreamingAssets"); } }
		public static int targetFrameRate = -1;
		// Ends the host's loop; OnApplicationQuit follows at the end of the frame.
		public static void Quit() { Player.QuitCalled = true; }
		/// <summary>
		/// Only writes the address to the console; Unity opens it.
		/// </summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public static class Debug
	{
		public static void Log(object message) { Console.Error.WriteLine(message); }
		public static void LogWarning(object message) { Console.Error.WriteLine("Warning: " + message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); }
	}

	public static class QualitySettings
	{
		public static int vSyncCount;
	}

	public static class SystemInfo
	{
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
	}

	public static class Handheld
	{
		/// <summary>
		/// Only logs here; Unity vibrates the device.
		/// </summary>
		public static void Vibrate() { Console.Error.WriteLine("Vibrate"); }
	}
}

namespace UnityEngine
{
	// No Java VM: every call answers the default value.
	public class AndroidJavaObject : IDisposable
	{
		public T Call<T>(string methodName, params object[] args) { return default(T); }
		public void Dispose() { }
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { }
		public T GetStatic<T>(string fieldName) { return default(T); }
		public T CallStatic<T>(string methodName, params object[] args) { return default(T); }
	}
}
