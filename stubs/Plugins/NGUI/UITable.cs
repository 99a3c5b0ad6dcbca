// Working replacement for NGUI's UITable (not NGUI): lays its children out top to bottom in
// `columns` columns (0: all in one row), each cell as large as the child's widget plus padding,
// at Start and on Reposition.
using System.Collections.Generic;
using UnityEngine;

public class UITable : MonoBehaviour
{
	public int columns = 0;
	public Vector2 padding = Vector2.zero;
	public bool hideInactive = true;

	protected virtual void Start() { Reposition(); }

	public virtual void Reposition()
	{
		List<Transform> list = new List<Transform>();
		for (int i = 0; i < transform.childCount; ++i)
		{
			Transform t = transform.GetChild(i);
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		}
		int cols = columns > 0 ? columns : Mathf.Max(list.Count, 1);
		int rows = (list.Count + cols - 1) / cols;
		// Each column is as wide as its widest widget and each row as tall as its tallest.
		float[] colWidth = new float[cols], rowHeight = new float[Mathf.Max(rows, 1)];
		for (int i = 0; i < list.Count; ++i)
		{
			UIWidget w = list[i].GetComponent<UIWidget>();
			colWidth[i % cols] = Mathf.Max(colWidth[i % cols], w != null ? w.width : 0);
			rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], w != null ? w.height : 0);
		}
		float y = 0f;
		for (int r = 0; r < rows; ++r)
		{
			float x = 0f;
			for (int c = 0; c < cols && r * cols + c < list.Count; ++c)
			{
				Transform t = list[r * cols + c];
				t.localPosition = new Vector3(x + padding.x, y - padding.y, t.localPosition.z);
				x += colWidth[c] + padding.x * 2f;
			}
			y -= rowHeight[r] + padding.y * 2f;
		}
	}
}
