// Working replacement for NGUI's UIBasicSprite (not NGUI): the shared part of sprites and
// textures, here the fill amount of a filled sprite (0..1).
using UnityEngine;

public abstract class UIBasicSprite : UIWidget
{
	[SerializeField] protected float mFillAmount = 1f;

	public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}
