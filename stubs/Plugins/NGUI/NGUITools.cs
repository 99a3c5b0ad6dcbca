// Working replacement for NGUI's NGUITools (not NGUI): the helpers the game calls: finding a
// component up the hierarchy, the camera that draws a layer, and shifting widget depths.
using UnityEngine;

public static class NGUITools
{
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		return go == null ? null : FindInParents<T>(go.transform);
	}

	public static T FindInParents<T>(Transform trans) where T : Component
	{
		for (Transform t = trans; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}

	public static Camera FindCameraForLayer(int layer)
	{
		int layerMask = 1 << layer;
		foreach (Camera cam in Camera.allCameras)
			if (cam != null && (cam.cullingMask & layerMask) != 0) return cam;
		return null;
	}

	/// <summary>Adds the adjustment to the depth of every widget under go; 2 if any, else 0.</summary>
	public static int AdjustDepth(GameObject go, int adjustment)
	{
		if (go == null) return 0;
		UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
		foreach (UIWidget w in widgets) w.depth += adjustment;
		return widgets.Length > 0 ? 2 : 0;
	}

	/// <summary>Widgets cache nothing about their parents here, so there is nothing to refresh.</summary>
	public static void MarkParentAsChanged(GameObject go) { }

	internal static Vector2 PivotOffset(UIWidget.Pivot pv)
	{
		int i = (int)pv;
		return new Vector2(i % 3 * 0.5f, 1f - i / 3 * 0.5f);
	}
}
