// Stand-in for the UI library (not the library): widgets and panels hold what the code sets; anchors, sizes and bounds are plain geometry.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

// Anything with a rectangle: edges can be anchored to a target (a camera's view, another rect, or a point).
public abstract class UIRect : MonoBehaviour
{
	public enum AnchorUpdate { OnUpdate, OnStart }

	[Serializable]
	public class AnchorPoint
	{
		public Transform target;
		public float relative;
		public int absolute;

		public AnchorPoint() { }
		public AnchorPoint(float relative) { this.relative = relative; }
	}

	public AnchorPoint leftAnchor = new AnchorPoint(0f);
	public AnchorPoint rightAnchor = new AnchorPoint(1f);
	public AnchorPoint bottomAnchor = new AnchorPoint(0f);
	public AnchorPoint topAnchor = new AnchorPoint(1f);
	public AnchorUpdate updateAnchors = AnchorUpdate.OnUpdate;
	bool m_AnchorsPending = true;

	public abstract float alpha { get; set; }

	// Corners (bottom-left, top-right) in world space.
	internal abstract Vector3[] worldCorners { get; }
	// Takes the edges the anchors give, in the parent's space.
	protected abstract void ApplyRect(float left, float bottom, float right, float top);

	public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
	{
		Transform t = go == null ? null : go.transform;
		leftAnchor = new AnchorPoint(0f) { target = t, absolute = left };
		bottomAnchor = new AnchorPoint(0f) { target = t, absolute = bottom };
		rightAnchor = new AnchorPoint(1f) { target = t, absolute = right };
		topAnchor = new AnchorPoint(1f) { target = t, absolute = top };
	}

	// The anchors are read again on the next update.
	public void ResetAnchors() { m_AnchorsPending = true; }
	public void ResetAndUpdateAnchors() { ResetAnchors(); UpdateAnchors(); }

	void UpdateAnchors()
	{
		m_AnchorsPending = false;
		if (leftAnchor.target == null && rightAnchor.target == null && bottomAnchor.target == null && topAnchor.target == null) return;
		Vector3[] own = ToParent(worldCorners);
		float l = Edge(leftAnchor, true, own[0].x), r = Edge(rightAnchor, true, own[1].x);
		float b = Edge(bottomAnchor, false, own[0].y), t = Edge(topAnchor, false, own[1].y);
		ApplyRect(l, b, r, t);
	}

	float Edge(AnchorPoint a, bool horizontal, float current)
	{
		if (a.target == null) return current;
		Vector3[] c = ToParent(TargetCorners(a.target));
		float lo = horizontal ? c[0].x : c[0].y, hi = horizontal ? c[1].x : c[1].y;
		return lo + (hi - lo) * a.relative + a.absolute;
	}

	static Vector3[] TargetCorners(Transform target)
	{
		Camera cam = target.GetComponent<Camera>();
		if (cam != null)
		{
			Rect r = cam.pixelRect;
			return new[] { cam.ScreenToWorldPoint(new Vector3(r.xMin, r.yMin, 0f)), cam.ScreenToWorldPoint(new Vector3(r.xMax, r.yMax, 0f)) };
		}
		UIRect rect = target.GetComponent<UIRect>();
		return rect != null ? rect.worldCorners : new[] { target.position, target.position };
	}

	Vector3[] ToParent(Vector3[] world)
	{
		Transform p = transform.parent;
		if (p == null) return world;
		Vector3 a = p.InverseTransformPoint(world[0]), b = p.InverseTransformPoint(world[1]);
		return new[] { new Vector3(Math.Min(a.x, b.x), Math.Min(a.y, b.y)), new Vector3(Math.Max(a.x, b.x), Math.Max(a.y, b.y)) };
	}

	protected static Vector3[] Corners(Transform t, float x0, float y0, float x1, float y1)
	{
		Vector3 min = new Vector3(float.MaxValue, float.MaxValue), max = new Vector3(float.MinValue, float.MinValue);
		foreach (Vector3 p in new[] { new Vector3(x0, y0), new Vector3(x0, y1), new Vector3(x1, y0), new Vector3(x1, y1) })
		{
			Vector3 w = t.TransformPoint(p);
			min = new Vector3(Math.Min(min.x, w.x), Math.Min(min.y, w.y), w.z);
			max = new Vector3(Math.Max(max.x, w.x), Math.Max(max.y, w.y), w.z);
		}
		return new[] { min, max };
	}

	protected virtual void Start() { m_AnchorsPending = true; }
	protected virtual void Update() { if (m_AnchorsPending || updateAnchors == AnchorUpdate.OnUpdate) UpdateAnchors(); }
}

// A rectangle of width x height around its pivot, with depth and colour.
public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }

	[SerializeField] protected int m_Width = 100;
	[SerializeField] protected int m_Height = 100;
	[SerializeField] protected int m_Depth;
	[SerializeField] protected Color m_Color = Color.white;
	[SerializeField] protected Pivot m_Pivot = Pivot.Center;

	public virtual int width { get { return m_Width; } set { m_Width = value; } }
	public virtual int height { get { return m_Height; } set { m_Height = value; } }
	public int depth { get { return m_Depth; } set { m_Depth = value; } }
	public Color color { get { return m_Color; } set { m_Color = value; } }
	public override float alpha { get { return m_Color.a; } set { m_Color.a = value; } }
	public Pivot pivot { get { return m_Pivot; } set { m_Pivot = value; } }
	public Vector2 localSize { get { return new Vector2(width, height); } }

	// Where the pivot sits in the rectangle: 0 left/bottom, 0.5 centre, 1 right/top.
	Vector2 pivotOffset
	{
		get
		{
			int p = (int)m_Pivot;
			return new Vector2((p % 3) * 0.5f, 1f - (p / 3) * 0.5f);
		}
	}

	internal override Vector3[] worldCorners
	{
		get
		{
			Vector2 po = pivotOffset;
			float x0 = -po.x * width, y0 = -po.y * height;
			return Corners(transform, x0, y0, x0 + width, y0 + height);
		}
	}

	protected override void ApplyRect(float left, float bottom, float right, float top)
	{
		Vector2 po = pivotOffset;
		m_Width = Mathf.RoundToInt(right - left);
		m_Height = Mathf.RoundToInt(top - bottom);
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(left + po.x * (right - left), bottom + po.y * (top - bottom), pos.z);
	}

	// Sizes the widget to its art (sprites and textures); the plain widget has none.
	public virtual void MakePixelPerfect() { }
}

// One sprite of an atlas: its size and padding in atlas pixels.
public class UISpriteData
{
	public string name;
	public int width, height;
	public int paddingLeft, paddingRight, paddingTop, paddingBottom;
}

// Sprites by name. A view lists only those whose size the code reads: "name WxH" (or just "name").
public class UIAtlas : MonoBehaviour
{
	public float pixelSize = 1f;
	[SerializeField] List<string> m_Sprites = new List<string>();

	public UISpriteData GetSprite(string name)
	{
		if (string.IsNullOrEmpty(name)) return null;
		foreach (string entry in m_Sprites)
		{
			string[] parts = entry.Split(new[] { ' ', 'x' }, StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 0 || parts[0] != name) continue;
			UISpriteData d = new UISpriteData { name = name };
			if (parts.Length >= 3) { d.width = int.Parse(parts[1]); d.height = int.Parse(parts[2]); }
			return d;
		}
		return null;
	}
}

public class UISprite : UIWidget
{
	public UIAtlas atlas;
	public string spriteName;

	public UISpriteData GetAtlasSprite() { return atlas == null ? null : atlas.GetSprite(spriteName); }

	public override void MakePixelPerfect()
	{
		UISpriteData d = GetAtlasSprite();
		if (d == null) return;
		width = Mathf.RoundToInt(atlas.pixelSize * (d.width + d.paddingLeft + d.paddingRight));
		height = Mathf.RoundToInt(atlas.pixelSize * (d.height + d.paddingTop + d.paddingBottom));
	}
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
	public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
	public float pixelSize = 1f;

	public override void MakePixelPerfect()
	{
		if (mainTexture == null) return;
		width = Mathf.RoundToInt(pixelSize * mainTexture.width);
		height = Mathf.RoundToInt(pixelSize * mainTexture.height);
	}
}

public class UIFont : MonoBehaviour
{
	public Font dynamicFont;
}

// Text. Its printed size is a plain measure: each character fontSize/2 wide, each line fontSize high
// (colour tags not counted); with ResizeHeight the text wraps at width and the height follows it.
public class UILabel : UIWidget
{
	public enum Overflow { ShrinkContent, ResizeHeight }
	public enum Effect { None, Outline }

	static readonly Regex s_Tags = new Regex(@"\[(?:[0-9A-Fa-f]{6}|[0-9A-Fa-f]{8}|-)\]");

	[SerializeField] string m_Text = "";
	public int fontSize = 16;
	public Overflow overflowMethod = Overflow.ShrinkContent;
	public Effect effectStyle = Effect.None;
	public Color effectColor = Color.black;

	public string text { get { return m_Text; } set { m_Text = value ?? ""; } }

	public Vector2 printedSize
	{
		get
		{
			if (m_Text.Length == 0) return Vector2.zero;
			float charWidth = fontSize / 2f;
			int perLine = overflowMethod == Overflow.ResizeHeight ? Math.Max(1, (int)(m_Width / charWidth)) : int.MaxValue;
			int lines = 0, longest = 0;
			foreach (string line in s_Tags.Replace(m_Text, "").Split('\n'))
			{
				lines += Math.Max(1, (line.Length + perLine - 1) / perLine);
				longest = Math.Max(longest, Math.Min(line.Length, perLine));
			}
			return new Vector2(longest * charWidth, lines * fontSize);
		}
	}

	public override int height
	{
		get { return overflowMethod == Overflow.ResizeHeight ? (int)printedSize.y : m_Height; }
		set { m_Height = value; }
	}
}

// A drawing group: depth, alpha and a clip region (x, y centre; z, w size) shifted by clipOffset.
public class UIPanel : UIRect
{
	[SerializeField] float m_Alpha = 1f;
	public int depth;
	public Vector4 baseClipRegion;
	public Vector2 clipOffset;

	public override float alpha { get { return m_Alpha; } set { m_Alpha = Mathf.Clamp01(value); } }

	// The visible window in the panel's own space: bottom-left and top-right.
	internal Vector2[] clipWindow
	{
		get
		{
			Vector2 c = new Vector2(baseClipRegion.x + clipOffset.x, baseClipRegion.y + clipOffset.y);
			Vector2 half = new Vector2(baseClipRegion.z / 2f, baseClipRegion.w / 2f);
			return new[] { c - half, c + half };
		}
	}

	internal override Vector3[] worldCorners
	{
		get
		{
			Vector2[] w = clipWindow;
			return Corners(transform, w[0].x, w[0].y, w[1].x, w[1].y);
		}
	}

	protected override void ApplyRect(float left, float bottom, float right, float top)
	{
		Vector3 pos = transform.localPosition;
		baseClipRegion = new Vector4((left + right) / 2f - pos.x, (bottom + top) / 2f - pos.y, right - left, top - bottom);
	}

	// The clip region as a rectangle from its bottom-left corner.
	public void SetRect(float x, float y, float width, float height)
	{
		baseClipRegion = new Vector4(x + width / 2f, y + height / 2f, width, height);
	}

	public void SetScreenRect(int x, int y, int width, int height) { SetRect(x, y, width, height); }
}

// Marks an object that the popups place by screen side; they move its "Offset" child.
public class UIAnchor : MonoBehaviour
{
}

public class UIDraggableCamera : MonoBehaviour
{
	public Transform rootForBounds;
}

// Pulls its object's local position to target, then turns itself off.
public class SpringPosition : MonoBehaviour
{
	public Vector3 target;

	void Update()
	{
		Vector3 pos = transform.localPosition;
		float k = 1f - (float)Math.Exp(-10f * Time.unscaledDeltaTime);
		pos = pos + (target - pos) * k;
		if ((target - pos).magnitude < 0.01f)
		{
			pos = target;
			enabled = false;
		}
		transform.localPosition = pos;
	}
}

// A bar whose value (0..1) runs onChange when it changes.
public class UIScrollBar : MonoBehaviour
{
	[SerializeField] float m_Value;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	public float value
	{
		get { return m_Value; }
		set
		{
			value = Mathf.Clamp01(value);
			if (m_Value == value) return;
			m_Value = value;
			EventDelegate.Execute(onChange);
		}
	}
}

public class UISlider : MonoBehaviour
{
	[SerializeField] float m_Value;

	public float value { get { return m_Value; } set { m_Value = Mathf.Clamp01(value); } }
}

public class UIInput : MonoBehaviour
{
	[SerializeField] string m_Value = "";
	public string defaultText;
	public int characterLimit;

	public string value
	{
		get { return m_Value; }
		set
		{
			m_Value = value ?? "";
			if (characterLimit > 0 && m_Value.Length > characterLimit) m_Value = m_Value.Substring(0, characterLimit);
		}
	}
}

// Scrolls its panel's content: moving the panel one way and its clip window the other. Vertical.
public class UIScrollView : MonoBehaviour
{
	public UIScrollBar verticalScrollBar;

	UIPanel panel { get { return GetComponent<UIPanel>(); } }

	// Content bounds and clip window, both in the panel's space.
	bool Measure(out Bounds content, out Vector2[] window)
	{
		content = NGUIMath.CalculateRelativeWidgetBounds(transform);
		UIPanel p = panel;
		window = p == null ? null : p.clipWindow;
		return p != null;
	}

	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition = transform.localPosition + relative;
		UIPanel p = panel;
		if (p != null) p.clipOffset = p.clipOffset - new Vector2(relative.x, relative.y);
		UpdateScrollbars(false);
	}

	// The top of the content at the top of the window.
	public void ResetPosition()
	{
		if (!Measure(out Bounds content, out Vector2[] window)) return;
		MoveRelative(new Vector3(0f, window[1].y - content.max.y, 0f));
	}

	// Moves the content back so it covers the window as far as it can; true if it moved.
	public bool RestrictWithinBounds(bool instant)
	{
		if (!Measure(out Bounds content, out Vector2[] window)) return false;
		Vector2 offset = NGUIMath.ConstrainRect(content.min, content.max, window[0], window[1]);
		if (offset.magnitude < 0.001f) return false;
		MoveRelative(new Vector3(offset.x, offset.y, 0f));
		return true;
	}

	// The bar's value: how far the window has come down the content (0 top, 1 bottom).
	public void UpdateScrollbars(bool recalculateBounds)
	{
		if (verticalScrollBar == null || !Measure(out Bounds content, out Vector2[] window)) return;
		float scrollable = content.size.y - (window[1].y - window[0].y);
		verticalScrollBar.value = scrollable > 0f ? (content.max.y - window[1].y) / scrollable : 0f;
	}
}
