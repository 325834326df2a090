// Stand-in for the game engine (not the engine): the frame loop that the host drives, and the lifecycle behind it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine.StandIn
{
	// The host's handle on the stand-in (not an engine type).
	public static class Player
	{
		/// Folder that Resources.Load reads (default: "Resources" beside the running program).
		public static string ResourcesRoot = DefaultResources;
		static string DefaultResources { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }
		/// Application.persistentDataPath; PlayerPrefs are read again from the new folder.
		public static string DataPath { get { return s_DataPath; } set { s_DataPath = value; PlayerPrefs.s_Data = null; } }
		static string s_DataPath = Path.Combine(AppContext.BaseDirectory, "PersistentData");
		/// Application.platform as the game sees it.
		public static RuntimePlatform Platform;
		/// Input for the coming frames: mouse buttons held, mouse position, keys held.
		public static readonly bool[] MouseButtons = new bool[3];
		public static Vector3 MousePosition;
		public static readonly HashSet<KeyCode> Keys = new HashSet<KeyCode>();
		/// True once Application.Quit was called.
		public static bool QuitCalled { get; internal set; }
		/// Exceptions that game code threw inside lifecycle calls and coroutines (logged, as the engine does).
		public static readonly List<Exception> Errors = new List<Exception>();
		/// Social: whether the local user's sign-in succeeds; every report sent ("score <board> <value>", "progress <id> <percent>").
		public static bool SocialSignIn = true;
		public static readonly List<string> SocialReports = new List<string>();
		/// Raised at the end of Reset, for other stand-ins to clear their own static state.
		public static event Action Resetting;

		/// The live objects of the scene (active in the hierarchy, not destroyed), in the order they were made.
		public static IEnumerable<GameObject> Objects { get { foreach (var go in Life.s_Scene.ToArray()) if (go.Live) yield return go; } }

		/// Screen size in pixels (1080x1920 unless told).
		public static void SetScreen(int width, int height) { Screen.width = width; Screen.height = height; }

		/// Advances one frame by dt seconds of real time: Start, Update, coroutines, OnGUI, then destruction.
		public static void Step(float dt)
		{
			Time.Advance(dt);
			Input.NextFrame();
			Life.Frame();
		}

		/// Sends OnApplicationPause(paused) to every live behaviour.
		public static void Pause(bool paused) { Life.Broadcast("OnApplicationPause", paused); }

		/// Destroys every object (without callbacks); clears loop, coroutines, time, input, caches, social user and reports; default screen, platform, Resources root; then raises Resetting.
		public static void Reset()
		{
			foreach (var go in Life.s_Scene.ToArray()) Life.Kill(go, false);
			Life.s_Scene.Clear();
			Life.s_Behaviours.Clear();
			Life.s_Coroutines.Clear();
			Life.s_DestroyQueue.Clear();
			Time.Reset();
			Input.Reset();
			Array.Clear(MouseButtons);
			MousePosition = Vector3.zero;
			Keys.Clear();
			SetScreen(1080, 1920);
			QuitCalled = Life.s_QuitSent = false;
			Errors.Clear();
			Resources.s_Cache.Clear();
			ResourcesRoot = DefaultResources;
			Platform = RuntimePlatform.WindowsPlayer;
			PlayerPrefs.s_Data = null;
			SocialSignIn = true;
			SocialReports.Clear();
			Social.s_User = new Social.LocalUser();
			Resetting?.Invoke();
		}
	}

	// Lifecycle, coroutines and destruction (internal).
	internal static class Life
	{
		internal static readonly List<GameObject> s_Scene = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
		internal static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
		internal static readonly List<KeyValuePair<Object, double>> s_DestroyQueue = new List<KeyValuePair<Object, double>>();
		internal static bool s_QuitSent;
		static readonly Dictionary<(Type, string), MethodInfo> s_Methods = new Dictionary<(Type, string), MethodInfo>();

		internal static void Frame()
		{
			for (bool any = true; any;)
			{
				any = false;
				foreach (var mb in s_Behaviours.ToArray())
					if (!mb.m_Started && mb.m_Awoken && mb.enabled && mb.m_GO.Live) { mb.m_Started = any = true; Call(mb, "Start"); }
			}
			Each("Update");
			foreach (var c in s_Coroutines.ToArray())
				if (!c.m_Done && Ready(c)) Advance(c);
			Each("OnGUI");
			foreach (var e in s_DestroyQueue.ToArray())
				if (e.Value <= Time.s_Time) { s_DestroyQueue.Remove(e); DestroyNow(e.Key); }
			if (Player.QuitCalled && !s_QuitSent) { s_QuitSent = true; Broadcast("OnApplicationQuit", null); }
		}

		static void Each(string method)
		{
			foreach (var mb in s_Behaviours.ToArray())
				if (mb.m_Started && mb.enabled && !mb.m_Dead && mb.m_GO.Live) Call(mb, method);
		}
		internal static void Broadcast(string method, object arg)
		{
			foreach (var mb in s_Behaviours.ToArray())
				if (!mb.m_Dead && mb.m_GO.Live) Call(mb, method, arg);
		}

		// A method by name, public or private, declared on the type or a base below MonoBehaviour.
		internal static MethodInfo FindMethod(Type type, string name)
		{
			if (s_Methods.TryGetValue((type, name), out var found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= 1) { found = m; break; }
			return s_Methods[(type, name)] = found;
		}

		internal static void Call(MonoBehaviour mb, string name, object arg = null)
		{
			var m = FindMethod(mb.GetType(), name);
			if (m == null) return;
			try
			{
				object r = m.Invoke(mb, m.GetParameters().Length == 0 ? null : new[] { arg });
				if (r is IEnumerator e) StartCoroutine(mb, e, null);
			}
			catch (TargetInvocationException e) { Report(e.InnerException); }
		}

		internal static void Report(Exception e)
		{
			Player.Errors.Add(e);
			Console.Error.WriteLine("Exception: " + e);
		}

		internal static void Wake(MonoBehaviour mb)
		{
			if (!mb.m_Awoken) { mb.m_Awoken = true; Call(mb, "Awake"); }
			if (mb.enabled && !mb.m_OnEnabled && !mb.m_Dead && mb.m_GO.Live) { mb.m_OnEnabled = true; Call(mb, "OnEnable"); }
		}

		// No game type has OnDisable (nor LateUpdate): disabling only lets OnEnable come again.
		static void Sleep(MonoBehaviour mb) { mb.m_OnEnabled = false; }

		// Awake/OnEnable down the hierarchy, or Sleep, when an object's liveness changed.
		internal static void LiveChanged(GameObject go, bool was)
		{
			if (go.Live == was) return;
			if (!was) Activate(go); else Deactivate(go);
		}
		static void Activate(GameObject go)
		{
			foreach (var c in go.m_Comps.ToArray())
				if (c is MonoBehaviour mb && !mb.m_Dead && go.Live) Wake(mb);
			foreach (var ch in go.transform.m_Children.ToArray())
				if (ch.m_GO.m_Active && go.Live) Activate(ch.m_GO);
		}
		static void Deactivate(GameObject go)
		{
			foreach (var c in go.m_Comps.ToArray())
				if (c is MonoBehaviour mb) { Sleep(mb); StopCoroutines(x => ReferenceEquals(x.m_Owner, mb)); }
			foreach (var ch in go.transform.m_Children.ToArray())
				if (ch.m_GO.m_Active) Deactivate(ch.m_GO);
		}

		internal static void EnabledChanged(Behaviour b)
		{
			if (!(b is MonoBehaviour mb) || !mb.m_Awoken || mb.m_Dead || !mb.m_GO.Live) return;
			if (mb.enabled) Wake(mb); else Sleep(mb);
		}

		// Coroutines: the first step runs at once; later steps after Update.
		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string method)
		{
			if (!owner.m_GO.Live)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { m_Routine = routine, m_Owner = owner, m_Method = method };
			s_Coroutines.Add(c);
			Advance(c);
			return c;
		}

		static bool Ready(Coroutine c)
		{
			if (Time.frameCount <= c.m_Frame) return false;
			switch (c.m_Wait)
			{
				case WaitForSeconds _: return Time.s_Time >= c.m_Until;
				case Coroutine child: return child.m_Done;
				case WWW www: return www.isDone;
				default: return true;
			}
		}

		static void Advance(Coroutine c)
		{
			bool more;
			try { more = c.m_Routine.MoveNext(); }
			catch (Exception e) { Report(e); more = false; }
			if (c.m_Done) return;
			if (!more)
			{
				c.m_Done = true;
				s_Coroutines.Remove(c);
				if (c.m_Parent != null && !c.m_Parent.m_Done) Advance(c.m_Parent);
				return;
			}
			object y = c.m_Routine.Current;
			c.m_Frame = Time.frameCount;
			if (y is WaitForSeconds w) c.m_Until = Time.s_Time + w.m_Seconds;
			if (y is IEnumerator e2) y = StartCoroutine(c.m_Owner, e2, null);
			if (y is Coroutine child && !child.m_Done) child.m_Parent = c;
			c.m_Wait = y;
		}

		internal static void StopCoroutines(Predicate<Coroutine> which)
		{
			foreach (var c in s_Coroutines.ToArray())
				if (which(c)) { c.m_Done = true; s_Coroutines.Remove(c); }
		}

		// Destruction.
		internal static void QueueDestroy(Object obj, float t)
		{
			if (obj != null) s_DestroyQueue.Add(new KeyValuePair<Object, double>(obj, Time.s_Time + t));
		}

		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			if (obj is GameObject go)
			{
				if (go.Live) Deactivate(go);
				Kill(go, true);
				go.transform.m_Parent?.m_Children.Remove(go.transform);
				s_Scene.Remove(go);
			}
			else if (obj is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour mb) End(mb, true);
				c.m_GO.m_Comps.Remove(c);
				c.m_Dead = true;
			}
			else if (!(obj is Transform)) obj.m_Dead = true;
		}

		static void End(MonoBehaviour mb, bool callbacks)
		{
			if (callbacks && mb.m_Awoken) Call(mb, "OnDestroy");
			StopCoroutines(x => ReferenceEquals(x.m_Owner, mb));
			s_Behaviours.Remove(mb);
		}

		internal static void Kill(GameObject go, bool callbacks)
		{
			foreach (var c in go.m_Comps.ToArray())
			{
				if (c is MonoBehaviour mb) End(mb, callbacks);
				c.m_Dead = true;
			}
			go.m_Dead = true;
			foreach (var ch in go.transform.m_Children.ToArray()) { Kill(ch.m_GO, callbacks); s_Scene.Remove(ch.m_GO); }
		}

		internal static Object FindOfType(Type type)
		{
			foreach (var go in s_Scene)
				if (go.Live) { var c = go.GetComponent(type); if (c != null) return c; }
			return null;
		}

		// Instantiate: a deep copy of the hierarchy; references into it point at the copies.
		internal static Object Clone(Object original, Transform parent)
		{
			var src = original as GameObject ?? (original as Component)?.m_GO;
			if (src == null)
			{
				var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			var all = new List<GameObject>();
			var root = CopyTree(src, map, all);
			foreach (var pair in map)
				if (pair.Key is Component from) CopyFields(from, pair.Value, map, 0);
			foreach (var go in all)
			{
				go.m_Asset = false;
				s_Scene.Add(go);
				foreach (var c in go.m_Comps) if (c is MonoBehaviour mb) s_Behaviours.Add(mb);
			}
			root.name = src.name + "(Clone)";
			root.transform.SetParent(parent, false);
			if (root.Live) Activate(root);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<object, object> map, List<GameObject> all)
		{
			var go = new GameObject(src.name, true) { m_Active = src.m_Active, layer = src.layer };
			all.Add(go);
			map[src] = go;
			map[src.transform] = go.transform;
			foreach (var c in src.m_Comps)
				if (!(c is Transform)) { var n = go.AddComponent(c.GetType()); map[c] = n; }
			foreach (var ch in src.transform.m_Children)
			{
				var t = CopyTree(ch.m_GO, map, all).transform;
				t.m_Parent = go.transform;
				go.transform.m_Children.Add(t);
			}
			return go;
		}

		// Copies the fields the engine serializes: public or [SerializeField], not readonly or [NonSerialized];
		// every field of the stand-in's own types.
		static void CopyFields(object from, object to, Dictionary<object, object> map, int depth)
		{
			for (Type t = from.GetType(); t != null && t != typeof(object); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField)) || t.Assembly == typeof(Object).Assembly)
						&& CopyValue(f.GetValue(from), map, depth, out object v))
						f.SetValue(to, v);
		}

		static bool CopyValue(object v, Dictionary<object, object> map, int depth, out object r)
		{
			r = v;
			if (v == null || v is string || v.GetType().IsValueType) return true;
			if (v is Object o) { if (map.TryGetValue(o, out var m)) r = m; return true; }
			if (depth > 7) return false;
			var type = v.GetType();
			if (v is Array a)
			{
				var n = Array.CreateInstance(type.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) if (CopyValue(a.GetValue(i), map, depth + 1, out var e)) n.SetValue(e, i);
				r = n;
				return true;
			}
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
			{
				var n = (IList)Activator.CreateInstance(type);
				foreach (var x in (IList)v) n.Add(CopyValue(x, map, depth + 1, out var e) ? e : null);
				r = n;
				return true;
			}
			if (!type.IsDefined(typeof(SerializableAttribute), false) || type.Namespace?.StartsWith("System") == true || v is Delegate) return false;
			r = Activator.CreateInstance(type, true);
			CopyFields(v, r, map, depth + 1);
			return true;
		}
	}
}
