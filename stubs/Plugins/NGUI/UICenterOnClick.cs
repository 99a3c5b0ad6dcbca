// Working replacement for NGUI's UICenterOnClick (not NGUI): clicking (or EmulateClick, a local
// NGUI extension) moves the scroll view it sits in so that this item is at the view's centre.
using UnityEngine;

public class UICenterOnClick : MonoBehaviour
{
	public void EmulateClick() { OnClick(); }

	public void OnClick()
	{
		UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (view == null) return;
		view.KeepStart();
		Transform t = view.transform;
		Vector3 offset = t.InverseTransformPoint(transform.position);
		Vector3 scale = t.localScale;
		t.localPosition -= new Vector3(offset.x * scale.x, offset.y * scale.y, 0f);
	}
}
