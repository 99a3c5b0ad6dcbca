/*
 * Result of a Facebook unlink call, passing success and code to the base.
 */
namespace BelteDex
{
	public class UnlinkFacebookResult:FacebookResult
	{
		internal UnlinkFacebookResult(bool success, int error) : base(success, error)
		{
		}
	}
}
