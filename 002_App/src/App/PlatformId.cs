/*
 * Platform identifiers. undefined is zero, so it is default(PlatformId).
 */
namespace App
{
	public enum PlatformId
	{
		undefined = 0,
		editor = 1,
		android = 2,
		ios = 3,
		osx = 4,
		web_gl = 5
	}
}
