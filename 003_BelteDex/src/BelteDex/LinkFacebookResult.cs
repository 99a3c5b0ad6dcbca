/*
 * Result of a Facebook link attempt, carrying success and the code.
 */
namespace BelteDex
{
	public class LinkFacebookResult:FacebookResult
	{
		internal LinkFacebookResult(bool success, int error) : base(success, error)
		{
			ErrorCode = error;
			Success = success;
		}
	}
}
