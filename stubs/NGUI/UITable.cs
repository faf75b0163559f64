// Stand-in for the NGUI UI plug-in: UITable, UIGrid and NGUIMath (layout of children by their widget bounds or by cell size).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public abstract class UILayout : MonoBehaviour
{
	public enum Sorting { None, Alphabetic, Horizontal, Vertical }

	public Sorting sorting = Sorting.None;
	public bool hideInactive = true;
	public bool repositionNow;

	protected virtual void Start() { Reposition(); }

	protected virtual void Update() { if (repositionNow) Reposition(); }

	// The children that take part, in layout order (names compared ordinally when sorting is Alphabetic).
	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		Transform t = transform;
		for (int i = 0; i < t.childCount; i++)
		{
			Transform c = t.GetChild(i);
			if (!hideInactive || (c != null && c.gameObject.activeSelf)) list.Add(c);
		}
		switch (sorting)
		{
			case Sorting.Alphabetic: return list.OrderBy(c => c.name, StringComparer.Ordinal).ToList();
			case Sorting.Horizontal: return list.OrderBy(c => c.localPosition.x).ToList();
			case Sorting.Vertical: return list.OrderByDescending(c => c.localPosition.y).ToList();
		}
		return list;
	}

	public abstract void Reposition();
}

public class UITable : UILayout
{
	public enum Direction { Down, Up }

	public int columns;
	public Direction direction = Direction.Down;
	public Vector2 padding = Vector2.zero;

	public override void Reposition()
	{
		repositionNow = false;
		List<Transform> children = GetChildList();
		int n = children.Count;
		if (n == 0) return;
		int cols = columns > 0 ? columns : n;
		int rows = (n + cols - 1) / cols;
		Bounds[] b = new Bounds[n];
		float[] colW = new float[cols];
		float[] rowH = new float[rows];
		for (int i = 0; i < n; i++)
		{
			b[i] = NGUIMath.CalculateRelativeWidgetBounds(children[i], !hideInactive);
			Vector3 s = children[i].localScale;
			b[i] = new Bounds(Vector3.Scale(b[i].center, s), Vector3.Scale(b[i].size, s));
			colW[i % cols] = Mathf.Max(colW[i % cols], b[i].size.x);
			rowH[i / cols] = Mathf.Max(rowH[i / cols], b[i].size.y);
		}
		float y = 0f;
		for (int r = 0; r < rows; r++)
		{
			float x = 0f;
			for (int c = 0; c < cols && r * cols + c < n; c++)
			{
				int i = r * cols + c;
				Transform t = children[i];
				float px = x + padding.x - b[i].min.x;
				float py = direction == Direction.Down ? -(y + padding.y) - b[i].max.y : y + padding.y - b[i].min.y;
				t.localPosition = new Vector3(px, py, t.localPosition.z);
				x += colW[c] + padding.x * 2f;
			}
			y += rowH[r] + padding.y * 2f;
		}
	}
}

public class UIGrid : UILayout
{
	public enum Arrangement { Horizontal, Vertical }

	public Arrangement arrangement = Arrangement.Horizontal;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public int maxPerLine;

	public override void Reposition()
	{
		repositionNow = false;
		List<Transform> children = GetChildList();
		int x = 0, y = 0;
		for (int i = 0; i < children.Count; i++)
		{
			Transform t = children[i];
			float z = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, z)
				: new Vector3(cellWidth * y, -cellHeight * x, z);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
	}
}

public static class NGUIMath
{
	public static Bounds CalculateRelativeWidgetBounds(Transform trans) { return CalculateRelativeWidgetBounds(trans, false); }

	// The box around every widget under trans (itself included), in trans's own space.
	public static Bounds CalculateRelativeWidgetBounds(Transform trans, bool considerInactive)
	{
		if (trans == null) return new Bounds(Vector3.zero, Vector3.zero);
		UIWidget[] widgets = trans.GetComponentsInChildren<UIWidget>(considerInactive);
		bool any = false;
		Vector3 min = Vector3.zero, max = Vector3.zero;
		for (int i = 0; i < widgets.Length; i++)
		{
			UIWidget w = widgets[i];
			if (!considerInactive && !w.enabled) continue;
			Vector3[] c = w.worldCorners;
			for (int j = 0; j < 4; j++)
			{
				Vector3 p = trans.InverseTransformPoint(c[j]);
				if (!any) { min = max = p; any = true; }
				else { min = Vector3.Min(min, p); max = Vector3.Max(max, p); }
			}
		}
		if (!any) return new Bounds(Vector3.zero, Vector3.zero);
		return new Bounds((min + max) * 0.5f, max - min);
	}
}
