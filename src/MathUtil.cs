using UnityEngine;

/// <summary>
/// Easing curves in the begin/change form: t runs from 0 to 1 (clamped), f(0) = begin and
/// f(1) = begin + change.
/// </summary>
public static class MathUtil
{
	public static float LinearProgress(float t, float begin, float change)
	{
		return change * Mathf.Clamp01(t) + begin;
	}

	// 처음엔 느리게, 끝으로 갈수록 빠르게
	public static float QuinticIn(float t, float begin, float change)
	{
		t = Mathf.Clamp01(t);
		return change * t * t * t * t * t + begin;
	}

	// 처음엔 빠르게, 끝으로 갈수록 느리게
	public static float QuinticOut(float t, float begin, float change)
	{
		t = Mathf.Clamp01(t) - 1f;
		return change * (t * t * t * t * t + 1f) + begin;
	}

	public static float CircularOut(float t, float begin, float change)
	{
		t = Mathf.Clamp01(t) - 1f;
		return change * (float)System.Math.Sqrt(1f - t * t) + begin;
	}

	/// <summary>
	/// Springs past the end value and settles back on it. A popup scaling 0.7 by 0.3 overshoots
	/// 1.0 a little before it rests at 1.0.
	/// </summary>
	public static float SpringProgress(float t, float begin, float change)
	{
		t = Mathf.Clamp01(t);
		t = (Mathf.Sin(t * Mathf.PI * (0.2f + 2.5f * t * t * t)) * (float)System.Math.Pow(1f - t, 2.2f) + t) * (1f + (1.2f * (1f - t)));
		return change * t + begin;
	}

	/// <summary>
	/// A decaying shake around 0: 0 at t = 0 and at t = 1, swinging up to amount on the way.
	/// </summary>
	public static float Punch(float t, float amount)
	{
		t = Mathf.Clamp01(t);
		if (t <= 0f || t >= 1f)
			return 0f;

		const float PERIOD = 0.3f;
		return amount * (float)System.Math.Pow(2f, -10f * t) * Mathf.Sin(t * (2f * Mathf.PI) / PERIOD);
	}
}
