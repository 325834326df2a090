// Stand-in for the game engine (not the engine): the object model that the game's scripts derive from.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] string m_Name;
		[NonSerialized] internal bool m_Dead;

		public virtual string name { get { return m_Name; } set { m_Name = value; } }

		static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.m_Dead; }
		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b) { return Alive(a) || Alive(b) ? ReferenceEquals(a, b) : true; }
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return Alive(o); }
		public override bool Equals(object o) { return o is Object x ? this == x : o == null && m_Dead; }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// Gives only the name here, while Unity's ToString adds the type in parentheses, as in
		/// "Cube (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() { return name; }

		public static Object Instantiate(Object original) { return Life.Clone(original, null); }
		public static Object Instantiate(Object original, Transform parent) { return Life.Clone(original, parent); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Life.Clone(original, null); }

		// Destroyed at the end of the frame (or t seconds later).
		public static void Destroy(Object obj, float t = 0f) { Life.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { Life.DestroyNow(obj); }
		/// <summary>
		/// Does nothing in this stub, while Unity keeps the target alive when a new scene is
		/// loaded.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { }
		public static Object FindObjectOfType(Type type) { return Life.FindOfType(type); }
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject m_GO;

		public GameObject gameObject { get { return m_GO; } }
		public Transform transform { get { return m_GO.transform; } }
		public override string name { get { return m_GO.name; } set { m_GO.name = value; } }

		public T GetComponent<T>() { return m_GO.GetComponent<T>(); }
		public T[] GetComponents<T>() { return m_GO.GetComponents<T>(); }
		public T[] GetComponentsInChildren<T>() { return m_GO.GetComponentsInChildren<T>(); }
	}

	public class Behaviour : Component
	{
		bool m_Enabled = true;

		// OnEnable follows the flag on a live object.
		public bool enabled { get { return m_Enabled; } set { if (m_Enabled == value) return; m_Enabled = value; Life.EnabledChanged(this); } }
	}

	public class MonoBehaviour : Behaviour
	{
		[NonSerialized] internal bool m_Awoken, m_Started, m_OnEnabled;

		public Coroutine StartCoroutine(IEnumerator routine) { return Life.StartCoroutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName, object value = null)
		{
			var m = Life.FindMethod(GetType(), methodName);
			return m == null ? null : Life.StartCoroutine(this, (IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }), methodName);
		}
		public void StopCoroutine(Coroutine routine) { Life.StopCoroutines(c => c == routine); }
		// Stops only the coroutines started by that name.
		public void StopCoroutine(string methodName) { Life.StopCoroutines(c => ReferenceEquals(c.m_Owner, this) && c.m_Method == methodName); }
		public static void print(object message) { Debug.Log(message); }
	}

	public sealed class Coroutine
	{
		internal IEnumerator m_Routine;
		internal MonoBehaviour m_Owner;
		internal string m_Method;
		internal object m_Wait;
		internal double m_Until;
		internal int m_Frame;
		internal bool m_Done;
		internal Coroutine m_Parent;
	}

	public sealed class WaitForSeconds
	{
		internal readonly float m_Seconds;
		public WaitForSeconds(float seconds) { m_Seconds = seconds; }
	}
}
