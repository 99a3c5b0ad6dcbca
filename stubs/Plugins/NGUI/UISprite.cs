// Working replacement for NGUI's UISprite (not NGUI): keeps the name of the atlas sprite it shows.
using UnityEngine;

public class UISprite : UIBasicSprite
{
	[SerializeField] string mSpriteName;

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }
}
