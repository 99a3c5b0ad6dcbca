/*
 * Two-valued pile kind; Few is zero and so is the default.
 */
namespace UI.Common
{
	public enum ePileType
	{
		Few,
		Many
	}
}
