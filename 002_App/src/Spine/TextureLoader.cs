using System;

namespace Spine
{
	/// <summary>Loads a texture from a path so it can be used as an AtlasPage's renderer object.</summary>
	public interface TextureLoader
	{
		void Load (AtlasPage page, string path);

		/// <summary>
		/// Takes the renderer object that Load produced, passed as an untyped object.
		/// </summary>
		void Unload (System.Object texture);
	}
}
