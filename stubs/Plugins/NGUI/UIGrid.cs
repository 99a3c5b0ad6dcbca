// Working replacement for NGUI's UIGrid (not NGUI): lays its children out in cells of
// cellWidth by cellHeight, maxPerLine to a line (0: one line), in sorted order, at Start and on
// Reposition. Smooth animation is not modelled: children are placed at once.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public enum Sorting { None, Alphabetic, Horizontal, Vertical, Custom }

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
	public int maxPerLine = 0;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool animateSmoothly = false;
	public bool hideInactive = false;
	public Comparison<Transform> onCustomSort;

	protected virtual void Start() { Reposition(); }

	/// <summary>The children to lay out, in layout order.</summary>
	public List<Transform> GetChildList()
	{
		Transform myTrans = transform;
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < myTrans.childCount; ++i)
		{
			Transform t = myTrans.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		if (onCustomSort != null) list.Sort(onCustomSort);
		else if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		else if (sorting == Sorting.Horizontal) list.Sort((a, b) => a.localPosition.x.CompareTo(b.localPosition.x));
		else if (sorting == Sorting.Vertical) list.Sort((a, b) => b.localPosition.y.CompareTo(a.localPosition.y));
		return list;
	}

	public virtual void Reposition()
	{
		List<Transform> list = GetChildList();
		int x = 0, y = 0, maxX = 0, maxY = 0;
		foreach (Transform t in list)
		{
			float depth = t.localPosition.z;
			t.localPosition = arrangement == Arrangement.Horizontal
				? new Vector3(cellWidth * x, -cellHeight * y, depth)
				: new Vector3(cellWidth * y, -cellHeight * x, depth);
			maxX = Mathf.Max(maxX, x);
			maxY = Mathf.Max(maxY, y);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
		if (pivot == UIWidget.Pivot.TopLeft) return;
		// Shift the block so that the pivot point of the whole grid sits at the origin.
		Vector2 po = NGUITools.PivotOffset(pivot);
		float w = (arrangement == Arrangement.Horizontal ? maxX : maxY) * cellWidth;
		float h = (arrangement == Arrangement.Horizontal ? maxY : maxX) * cellHeight;
		float fx = Mathf.Lerp(0f, w, po.x), fy = Mathf.Lerp(-h, 0f, po.y);
		foreach (Transform t in list)
		{
			Vector3 pos = t.localPosition;
			t.localPosition = new Vector3(pos.x - fx, pos.y - fy, pos.z);
		}
	}
}
