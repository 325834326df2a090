// Stand-in for the UI library (not the library): buttons, delegates by method name, and the input state the host sets.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

// A call of a method by name on a behaviour (public or private), or of a plain callback.
[Serializable]
public class EventDelegate
{
	public delegate void Callback();

	[Serializable]
	public class Parameter
	{
		public object value;
		public Type expectedType = typeof(void);
	}

	[SerializeField] MonoBehaviour m_Target;
	[SerializeField] string m_MethodName;
	[SerializeField] Parameter[] m_Parameters;
	[NonSerialized] Callback m_Callback;

	public EventDelegate() { }
	public EventDelegate(MonoBehaviour target, string methodName) { Set(target, methodName); }
	internal EventDelegate(Callback call) { m_Callback = call; }

	public string methodName { get { return m_MethodName; } }

	// One slot per parameter of the named method.
	public Parameter[] parameters
	{
		get
		{
			if (m_Parameters == null)
			{
				MethodInfo m = Method();
				ParameterInfo[] infos = m == null ? new ParameterInfo[0] : m.GetParameters();
				m_Parameters = new Parameter[infos.Length];
				for (int i = 0; i < infos.Length; i++) m_Parameters[i] = new Parameter { expectedType = infos[i].ParameterType };
			}
			return m_Parameters;
		}
	}

	public void Set(MonoBehaviour target, string methodName)
	{
		m_Target = target;
		m_MethodName = methodName;
		m_Parameters = null;
		m_Callback = null;
	}

	MethodInfo Method()
	{
		if (ReferenceEquals(m_Target, null) || string.IsNullOrEmpty(m_MethodName)) return null;
		for (Type t = m_Target.GetType(); t != null; t = t.BaseType)
			foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if (m.Name == m_MethodName) return m;
		return null;
	}

	// Runs the call; nothing when there is nothing to call (no target, a destroyed one, no such method).
	void Execute()
	{
		if (m_Callback != null) { m_Callback(); return; }
		MethodInfo m = m_Target == null ? null : Method();
		if (m == null) return;
		Parameter[] ps = parameters;
		object[] args = new object[ps.Length];
		for (int i = 0; i < ps.Length; i++) args[i] = ps[i] == null ? null : ps[i].value;
		try { m.Invoke(m_Target, args); }
		catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
	}

	internal static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray())
			if (d != null) d.Execute();
	}

	// Adds the delegate unless one with the same target and method (or callback) is in the list.
	public static void Add(List<EventDelegate> list, EventDelegate ev)
	{
		foreach (EventDelegate d in list)
			if (d != null && d.m_Callback == ev.m_Callback && ReferenceEquals(d.m_Target, ev.m_Target) && d.m_MethodName == ev.m_MethodName) return;
		list.Add(ev);
	}
}

// Runs onClick when its object gets OnClick.
public class UIButton : MonoBehaviour
{
	public List<EventDelegate> onClick = new List<EventDelegate>();
	// What the press tint/scale acts on (no rendering here: held only).
	public GameObject tweenTarget;

	void OnClick()
	{
		if (enabled) EventDelegate.Execute(onClick);
	}
}

// Scales the button's target on hover/press; nothing is drawn here, so it only holds its state.
public class UIButtonScale : MonoBehaviour
{
}

// Sends functionName to target (or its own object) on a click, with its own object as the argument
// (the code names no other trigger).
public class UIButtonMessage : MonoBehaviour
{
	public enum Trigger { OnClick }

	public GameObject target;
	public string functionName;
	public Trigger trigger;

	void OnClick()
	{
		if (enabled && !string.IsNullOrEmpty(functionName))
			(target != null ? target : gameObject).SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
	}
}

// The event camera: the host's input fills these before it sends OnPress/OnClick/OnDrag to an object.
public class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 delta;
	}

	public delegate void VectorDelegate(GameObject go, Vector2 delta);
	public delegate void ObjectDelegate(GameObject go);

	public static VectorDelegate onDrag;
	// Every touch, with the object touched, before the object gets its events.
	public static ObjectDelegate onTouch;
	public static MouseOrTouch currentTouch;
	public static Vector2 lastEventPosition;
	public static GameObject selectedObject;
	// The camera that sees the UI: the first UICamera's own camera unless the host sets another.
	public static Camera mainCamera;

	// The statics do not outlive the scene: Player.Reset clears them.
	static UICamera() { UnityEngine.StandIn.Player.Resetting += () => { onDrag = null; onTouch = null; currentTouch = null; lastEventPosition = Vector2.zero; selectedObject = null; mainCamera = null; }; }

	void Awake()
	{
		if (mainCamera == null) mainCamera = GetComponent<Camera>();
	}

	// Stand-in only (not in the library), for hosts and tests:
	/// A tap on go at screenPos: sets currentTouch, lastEventPosition, selectedObject; runs onTouch; sends OnPress(true), OnPress(false), OnClick.
	public static void Tap(GameObject go, Vector2 screenPos)
	{
		currentTouch = new MouseOrTouch();
		lastEventPosition = screenPos;
		selectedObject = go;
		onTouch?.Invoke(go);
		go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
		go.SendMessage("OnClick", null, SendMessageOptions.DontRequireReceiver);
	}

	/// A drag of go by delta: sets currentTouch.delta; runs onDrag; sends OnDrag(delta).
	public static void Drag(GameObject go, Vector2 delta)
	{
		currentTouch = new MouseOrTouch { delta = delta };
		onDrag?.Invoke(go, delta);
		go.SendMessage("OnDrag", delta, SendMessageOptions.DontRequireReceiver);
	}
}
