using UnityEngine;

namespace Fish2.UI.Loading
{
	/// <summary>
	/// Shows a texture that is not referenced by the scene but loaded by name when needed (splash
	/// logos, loading tips) from Resources/External/; a missing texture leaves the widget as it is.
	/// </summary>
	public class UI_TextureExternal : MonoBehaviour
	{
		private const string Path = "External/";

		[SerializeField]
		private UITexture texture = null;

		public void Load(string name)
		{
			Texture loaded = Resources.Load<Texture>(Path + name);
			if (loaded == null || texture == null) return;
			texture.mainTexture = loaded;
		}
	}
}
