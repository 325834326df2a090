// Stand-in for the UI library (not the library): bounds of widgets and fitting one rectangle in another.
using UnityEngine;

public static class NGUIMath
{
	// Every active, enabled widget at or below t, in world space (a point at t when there is none).
	public static Bounds CalculateAbsoluteWidgetBounds(Transform t)
	{
		return Measure(t, null, t.position);
	}

	// The same, in t's own space.
	public static Bounds CalculateRelativeWidgetBounds(Transform t)
	{
		return Measure(t, t, Vector3.zero);
	}

	static Bounds Measure(Transform t, Transform space, Vector3 none)
	{
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		foreach (UIWidget w in t.GetComponentsInChildren<UIWidget>())
		{
			if (!w.enabled) continue;
			foreach (Vector3 c in w.worldCorners)
			{
				Vector3 p = space == null ? c : space.InverseTransformPoint(c);
				min = any ? new Vector3(Mathf.Min(min.x, p.x), Mathf.Min(min.y, p.y), Mathf.Min(min.z, p.z)) : p;
				max = any ? new Vector3(Mathf.Max(max.x, p.x), Mathf.Max(max.y, p.y), Mathf.Max(max.z, p.z)) : p;
				any = true;
			}
		}
		return any ? new Bounds((min + max) / 2f, max - min) : new Bounds(none, Vector3.zero);
	}

	// How far to move the rect (minRect..maxRect) so that, when larger than the area, it covers the
	// area, and when smaller, it lies inside it.
	public static Vector2 ConstrainRect(Vector2 minRect, Vector2 maxRect, Vector2 minArea, Vector2 maxArea)
	{
		Vector2 offset = Vector2.zero;
		float spareX = (maxRect.x - minRect.x) - (maxArea.x - minArea.x);
		float spareY = (maxRect.y - minRect.y) - (maxArea.y - minArea.y);
		if (spareX > 0f) { minArea.x -= spareX; maxArea.x += spareX; }
		if (spareY > 0f) { minArea.y -= spareY; maxArea.y += spareY; }
		if (minRect.x < minArea.x) offset.x += minArea.x - minRect.x;
		if (maxRect.x > maxArea.x) offset.x -= maxRect.x - maxArea.x;
		if (minRect.y < minArea.y) offset.y += minArea.y - minRect.y;
		if (maxRect.y > maxArea.y) offset.y -= maxRect.y - maxArea.y;
		return offset;
	}
}
