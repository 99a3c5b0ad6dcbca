// Working replacement for NGUI's UIDragScrollView (not NGUI): names the scroll view that dragging
// this object would move.
using UnityEngine;

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}
