// Working replacement for NGUI's UIWidget (not NGUI): keeps colour, alpha, size and depth, keeps
// the aspect ratio when asked, tells onChange when its size changes and gives its corners in world
// space. Nothing is drawn.
using UnityEngine;

public class UIWidget : UIRect
{
	public enum Pivot { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight }
	public enum AspectRatioSource { Free, BasedOnWidth, BasedOnHeight }
	public delegate void OnDimensionsChanged();

	[SerializeField] protected Color mColor = Color.white;
	[SerializeField] protected int mWidth = 100;
	[SerializeField] protected int mHeight = 100;
	[SerializeField] protected int mDepth = 0;
	public AspectRatioSource keepAspectRatio = AspectRatioSource.Free;
	public float aspectRatio = 1f;
	public OnDimensionsChanged onChange;

	public Color color { get { return mColor; } set { mColor = value; } }

	public override float alpha { get { return mColor.a; } set { mColor.a = value; } }

	public int depth { get { return mDepth; } set { mDepth = value; } }

	public int width
	{
		get { return mWidth; }
		set
		{
			if (keepAspectRatio == AspectRatioSource.BasedOnHeight) return;
			SetDimensions(value, keepAspectRatio == AspectRatioSource.BasedOnWidth ? Mathf.RoundToInt(value / aspectRatio) : mHeight);
		}
	}

	public int height
	{
		get { return mHeight; }
		set
		{
			if (keepAspectRatio == AspectRatioSource.BasedOnWidth) return;
			SetDimensions(keepAspectRatio == AspectRatioSource.BasedOnHeight ? Mathf.RoundToInt(value * aspectRatio) : mWidth, value);
		}
	}

	void SetDimensions(int w, int h)
	{
		// NGUI's smallest widget is 2 by 2.
		w = Mathf.Max(w, 2);
		h = Mathf.Max(h, 2);
		if (w == mWidth && h == mHeight) return;
		mWidth = w;
		mHeight = h;
		if (onChange != null) onChange();
	}

	/// <summary>Corners bottom-left, top-left, top-right, bottom-right of a centred widget.</summary>
	public Vector3[] worldCorners
	{
		get
		{
			float x = mWidth * 0.5f, y = mHeight * 0.5f;
			Transform t = transform;
			return new Vector3[] {
				t.TransformPoint(new Vector3(-x, -y, 0f)), t.TransformPoint(new Vector3(-x, y, 0f)),
				t.TransformPoint(new Vector3(x, y, 0f)), t.TransformPoint(new Vector3(x, -y, 0f)) };
		}
	}

	/// <summary>Sizes the widget to its art; art has no size here, so only textures resize.</summary>
	public virtual void MakePixelPerfect() { }
}
