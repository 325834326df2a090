// Stand-in for the UI library (not the library): tweens that play while enabled and report their end.
using System;
using System.Collections.Generic;
using UnityEngine;

// Plays from the first update after it is enabled: waits delay, then runs over duration (scaled time,
// or real time with ignoreTimeScale), eased by method and animationCurve. Style Once ends at `to`,
// turns itself off, runs onFinished and sends callWhenFinished to eventReceiver; Loop and PingPong
// never end.
public abstract class UITweener : MonoBehaviour
{
	public enum Method { Linear, EaseIn, EaseOut, EaseInOut }
	public enum Style { Once, Loop, PingPong }

	public Method method = Method.Linear;
	public Style style = Style.Once;
	// Maps the eased factor; none means straight through.
	public AnimationCurve animationCurve;
	public bool ignoreTimeScale = true;
	// Held: there is no fixed-rate step here, so these tweens run in Update too.
	public bool useFixedUpdate;
	public float delay;
	public float duration = 1f;
	public List<EventDelegate> onFinished = new List<EventDelegate>();
	public GameObject eventReceiver;
	public string callWhenFinished;

	bool m_Started;
	double m_Wait, m_Elapsed;

	void Update()
	{
		double dt = ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
		if (!m_Started)
		{
			m_Started = true;
			m_Wait = delay;
		}
		if (m_Wait > 0)
		{
			m_Wait -= dt;
			if (m_Wait > 1e-6) return;
			dt = -m_Wait;
			m_Wait = 0;
		}
		m_Elapsed += dt;
		double f = duration > 0f ? m_Elapsed / duration : 1.0;
		if (style == Style.Once && f >= 1.0 - 1e-6)
		{
			Sample(1f);
			enabled = false;
			EventDelegate.Execute(onFinished);
			if (eventReceiver != null && !string.IsNullOrEmpty(callWhenFinished))
				eventReceiver.SendMessage(callWhenFinished, this, SendMessageOptions.DontRequireReceiver);
			return;
		}
		if (style == Style.Loop) f -= Math.Floor(f);
		else if (style == Style.PingPong) { f %= 2.0; if (f > 1.0) f = 2.0 - f; }
		Sample((float)f);
	}

	void Sample(float factor)
	{
		double f = factor;
		switch (method)
		{
			case Method.EaseIn: f = 1.0 - Math.Sin(0.5 * Math.PI * (1.0 - f)); break;
			case Method.EaseOut: f = Math.Sin(0.5 * Math.PI * f); break;
			case Method.EaseInOut: f = f - Math.Sin(2.0 * Math.PI * f) / (2.0 * Math.PI); break;
		}
		float v = (float)f;
		if (animationCurve != null) v = animationCurve.Evaluate(v);
		OnUpdate(v);
	}

	// Sets the tweened value for a factor (0 at from, 1 at to).
	protected abstract void OnUpdate(float factor);

	// Back to the start: the value at from, the delay to wait again.
	public void ResetToBeginning()
	{
		m_Started = false;
		m_Elapsed = 0;
		Sample(0f);
	}

	public void PlayForward() { enabled = true; }

	public void AddOnFinished(EventDelegate.Callback del) { EventDelegate.Add(onFinished, new EventDelegate(del)); }

	protected static float Lerp(float from, float to, float f) { return from * (1f - f) + to * f; }
	protected static Vector3 Lerp(Vector3 from, Vector3 to, float f) { return from * (1f - f) + to * f; }
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void OnUpdate(float f) { transform.localPosition = Lerp(from, to, f); }
}

public class TweenScale : UITweener
{
	public Vector3 from = Vector3.one, to = Vector3.one;

	protected override void OnUpdate(float f) { transform.localScale = Lerp(from, to, f); }
}

public class TweenRotation : UITweener
{
	// Euler angles.
	public Vector3 from, to;

	protected override void OnUpdate(float f) { transform.localRotation = Quaternion.Euler(Lerp(from, to, f)); }
}

// The alpha of the widget or panel on the object (or the first below it).
public class TweenAlpha : UITweener
{
	public float from = 1f, to = 1f;

	protected override void OnUpdate(float f)
	{
		UIRect[] rects = GetComponentsInChildren<UIRect>();
		if (rects.Length > 0) rects[0].alpha = Lerp(from, to, f);
	}
}

// The colour of the widget on the object.
public class TweenColor : UITweener
{
	public Color from = Color.white, to = Color.white;

	protected override void OnUpdate(float f)
	{
		UIWidget w = GetComponent<UIWidget>();
		if (w != null) w.color = new Color(Lerp(from.r, to.r, f), Lerp(from.g, to.g, f), Lerp(from.b, to.b, f), Lerp(from.a, to.a, f));
	}
}
