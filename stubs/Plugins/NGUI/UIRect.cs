// Working replacement for NGUI's UIRect (not NGUI): the base of widgets and panels, with the
// alpha they share. Anchors are not modelled, so UpdateAnchors has nothing to recompute.
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
	public abstract float alpha { get; set; }

	public void UpdateAnchors() { }
}
