// Stand-in for the game engine (not the engine): game objects and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.StandIn;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_Comps = new List<Component>();
		internal bool m_Active = true, m_Asset;
		public int layer;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			m_Asset = asset;
			m_Comps.Add(new Transform { m_GO = this });
			if (!asset) Life.s_Scene.Add(this);
		}

		public Transform transform { get { return (Transform)m_Comps[0]; } }
		public bool activeSelf { get { return m_Active; } }
		public bool activeInHierarchy { get { var p = transform.m_Parent; return m_Active && (p == null || p.m_GO.activeInHierarchy); } }
		// In the scene, alive and active: its behaviours get their lifecycle calls.
		internal bool Live { get { return !m_Asset && !m_Dead && activeInHierarchy; } }

		public void SetActive(bool value)
		{
			if (m_Active == value) return;
			bool was = Live;
			m_Active = value;
			Life.LiveChanged(this, was);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			var c = (Component)Activator.CreateInstance(type, true);
			c.m_GO = this;
			m_Comps.Add(c);
			if (c is MonoBehaviour mb && !m_Asset)
			{
				Life.s_Behaviours.Add(mb);
				if (Live) Life.Wake(mb);
			}
			return c;
		}

		public T GetComponent<T>() { foreach (var c in m_Comps) if (c is T t) return t; return default(T); }
		internal Component GetComponent(Type type) { foreach (var c in m_Comps) if (type.IsInstanceOfType(c)) return c; return null; }
		public T[] GetComponents<T>() { var l = new List<T>(); foreach (var c in m_Comps) if (c is T t) l.Add(t); return l.ToArray(); }
		// Of the active objects only.
		public T[] GetComponentsInChildren<T>()
		{
			var l = new List<T>();
			Collect(transform, l);
			return l.ToArray();
		}
		static void Collect<T>(Transform t, List<T> l)
		{
			if (!t.m_GO.activeInHierarchy) return;
			foreach (var c in t.m_GO.m_Comps) if (c is T x) l.Add(x);
			foreach (var ch in t.m_Children) Collect(ch, l);
		}

		// Calls the named method, public or private, on every behaviour of an active object.
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool found = false;
			if (activeInHierarchy)
				foreach (var c in m_Comps.ToArray())
					if (c is MonoBehaviour mb && !mb.m_Dead && Life.FindMethod(mb.GetType(), methodName) != null)
					{
						found = true;
						Life.Call(mb, methodName, value);
					}
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
		}

		// An active scene object by name, or by the end of its path "a/b".
		public static GameObject Find(string name)
		{
			string[] seg = name.Split('/');
			foreach (var go in Life.s_Scene)
			{
				if (!go.Live) continue;
				var t = go.transform;
				int i = seg.Length - 1;
				while (i >= 0 && t != null && t.m_GO.name == seg[i]) { t = t.m_Parent; i--; }
				if (i < 0) return go;
			}
			return null;
		}
	}

	public class Transform : Component, IEnumerable
	{
		[NonSerialized] internal Transform m_Parent;
		[NonSerialized] internal readonly List<Transform> m_Children = new List<Transform>();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		// Setting the parent keeps the world position, rotation and scale.
		public Transform parent { get { return m_Parent; } set { SetParent(value, true); } }
		internal void SetParent(Transform p, bool worldPositionStays = true)
		{
			if (ReferenceEquals(p, m_Parent)) return;
			Vector3 wp = position, ws = lossyScale;
			Quaternion wr = rotation;
			bool was = m_GO.Live;
			m_Parent?.m_Children.Remove(this);
			m_Parent = p;
			p?.m_Children.Add(this);
			if (worldPositionStays)
			{
				position = wp;
				rotation = wr;
				localScale = p == null ? ws : Div(ws, p.lossyScale);
			}
			Life.LiveChanged(m_GO, was);
		}

		public int childCount { get { return m_Children.Count; } }
		public Transform GetChild(int index) { return m_Children[index]; }
		public IEnumerator GetEnumerator() { return m_Children.ToArray().GetEnumerator(); }

		// A descendant by path "a/b/c" (inactive ones too).
		public Transform Find(string n)
		{
			int s = n.IndexOf('/');
			string head = s < 0 ? n : n.Substring(0, s);
			foreach (var ch in m_Children)
				if (ch.m_GO.name == head)
				{
					var r = s < 0 ? ch : ch.Find(n.Substring(s + 1));
					if (r != null) return r;
				}
			return null;
		}

		public Vector3 position
		{
			get { return m_Parent == null ? localPosition : m_Parent.TransformPoint(localPosition); }
			set { localPosition = m_Parent == null ? value : m_Parent.InverseTransformPoint(value); }
		}
		public Quaternion rotation
		{
			get { return m_Parent == null ? localRotation : m_Parent.rotation * localRotation; }
			set { localRotation = m_Parent == null ? value : Quaternion.Inverse(m_Parent.rotation) * value; }
		}
		internal Vector3 lossyScale { get { return m_Parent == null ? localScale : Vector3.Scale(m_Parent.lossyScale, localScale); } }
		public Vector3 localEulerAngles { get { return localRotation.eulerAngles; } set { localRotation = Quaternion.Euler(value); } }

		public Vector3 TransformPoint(Vector3 p)
		{
			p = localPosition + localRotation * Vector3.Scale(localScale, p);
			return m_Parent == null ? p : m_Parent.TransformPoint(p);
		}
		public Vector3 InverseTransformPoint(Vector3 p)
		{
			if (m_Parent != null) p = m_Parent.InverseTransformPoint(p);
			return Div(Quaternion.Inverse(localRotation) * (p - localPosition), localScale);
		}
		public Matrix4x4 worldToLocalMatrix
		{
			get
			{
				Vector3 o = InverseTransformPoint(Vector3.zero);
				return new Matrix4x4 { c0 = InverseTransformPoint(new Vector3(1, 0, 0)) - o, c1 = InverseTransformPoint(new Vector3(0, 1, 0)) - o, c2 = InverseTransformPoint(new Vector3(0, 0, 1)) - o, c3 = new Vector4(o.x, o.y, o.z, 1) };
			}
		}
		static Vector3 Div(Vector3 a, Vector3 b) { return new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z); }
	}
}
