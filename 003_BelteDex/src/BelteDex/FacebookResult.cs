/*
 * Base for Facebook results, carrying a success flag and an integer code.
 */
namespace BelteDex {
	public abstract class FacebookResult:IFacebookResult
	{
		public int ErrorCode{ get; protected set; }
		public bool Success{ get; protected set; }

		internal FacebookResult(bool success, int error)
		{
			ErrorCode = error;
			Success = success;
		}
	}
}
