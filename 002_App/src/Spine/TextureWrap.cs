/*
 * Texture wrap modes; MirroredRepeat is listed first, so it is the zero default value.
 */
namespace Spine
{
	public enum TextureWrap
	{
		MirroredRepeat,
		ClampToEdge,
		Repeat
	}
}
