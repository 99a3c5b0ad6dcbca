/*
 * Outcome of a login token update; None is 0, the default.
 */
namespace App.Net
{
	public enum LoginTokenUpdateResult 
	{
		None,
		Success,
		Error
	}
}
