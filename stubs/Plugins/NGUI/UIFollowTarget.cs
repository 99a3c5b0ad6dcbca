// Working replacement for the UIFollowTarget of NGUI's HUD Text add-on (not NGUI): each frame it
// places this UI object over a 3D target (plus `shift`, a local extension) by projecting it from
// the game camera into the UI camera, and tells onChange when the target goes in or out of view.
// Unlike the add-on it never destroys itself when the target is gone (the game pools it).
using UnityEngine;

public class UIFollowTarget : MonoBehaviour
{
	public delegate void OnVisibilityChange(bool isVisible);

	public Transform target;
	public Camera gameCamera;
	public Camera uiCamera;
	public Vector3 shift = Vector3.zero;
	public OnVisibilityChange onChange;

	int mIsVisible = -1;

	void Update() { UpdatePosition(); }

	public void UpdatePosition()
	{
		if (target == null) return;
		if (gameCamera == null) gameCamera = NGUITools.FindCameraForLayer(target.gameObject.layer);
		if (uiCamera == null) uiCamera = NGUITools.FindCameraForLayer(gameObject.layer);
		if (gameCamera == null || uiCamera == null) return;

		Vector3 pos = gameCamera.WorldToViewportPoint(target.position + shift);
		int isVisible = (gameCamera.orthographic || pos.z > 0f) && pos.x > 0f && pos.x < 1f && pos.y > 0f && pos.y < 1f ? 1 : 0;
		if (isVisible == 1)
		{
			pos = uiCamera.ViewportToWorldPoint(pos);
			if (transform.parent != null) pos = transform.parent.InverseTransformPoint(pos);
			pos.z = 0f;
			transform.localPosition = pos;
		}
		if (mIsVisible != isVisible)
		{
			mIsVisible = isVisible;
			if (onChange != null) onChange(isVisible == 1);
		}
	}
}
