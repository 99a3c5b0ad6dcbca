// Working replacement for NGUI's UITexture (not NGUI): keeps the texture it shows and, when made
// pixel-perfect, takes the texture's size.
using UnityEngine;

public class UITexture : UIBasicSprite
{
	[SerializeField] Texture mTexture;

	public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }

	public override void MakePixelPerfect()
	{
		if (mTexture == null) return;
		keepAspectRatio = AspectRatioSource.Free;
		width = mTexture.width;
		height = mTexture.height;
	}
}
