// Working replacement for NGUI's UIPanel (not NGUI): keeps the panel's alpha and clip region.
using UnityEngine;

public class UIPanel : UIRect
{
	[SerializeField] float mAlpha = 1f;
	[SerializeField] Vector4 mClipRange = new Vector4(0f, 0f, 300f, 200f);

	public override float alpha { get { return mAlpha; } set { mAlpha = Mathf.Clamp01(value); } }

	/// <summary>Clip centre x, y and size x, y.</summary>
	public Vector4 baseClipRegion { get { return mClipRange; } set { mClipRange = value; } }
}
