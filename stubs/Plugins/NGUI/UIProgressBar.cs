// Working replacement for NGUI's UIProgressBar (not NGUI): a 0..1 value shown as the fill of its
// foreground sprite.
using UnityEngine;

public class UIProgressBar : MonoBehaviour
{
	[SerializeField] protected UIWidget mFG;
	[SerializeField] protected float mValue = 1f;

	public UIWidget foregroundWidget { get { return mFG; } set { mFG = value; } }

	public float value
	{
		get { return mValue; }
		set
		{
			mValue = Mathf.Clamp01(value);
			UIBasicSprite sprite = mFG as UIBasicSprite;
			if (sprite != null) sprite.fillAmount = mValue;
		}
	}
}
