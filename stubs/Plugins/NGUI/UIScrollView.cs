// Working replacement for NGUI's UIScrollView (not NGUI): holds the drag notifications (and the
// game's global drag-start hook, a local NGUI extension for scroll sounds). Nothing is dragged;
// the content only moves when UICenterOnClick centres an item, and ResetPosition puts it back
// where it started.
using UnityEngine;

public class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public static OnDragNotification globalOnDragStarted;

	public OnDragNotification onDragStarted;
	public OnDragNotification onDragFinished;
	public OnDragNotification onMomentumMove;
	public OnDragNotification onStoppedMoving;

	Vector3 mStartPosition;
	bool mStartKept;

	void Awake() { KeepStart(); }

	internal void KeepStart()
	{
		if (mStartKept) return;
		mStartKept = true;
		mStartPosition = transform.localPosition;
	}

	public void ResetPosition()
	{
		if (mStartKept) transform.localPosition = mStartPosition;
	}

	/// <summary>Updates scroll bars in NGUI; there are none here.</summary>
	public void UpdatePosition() { }
}
