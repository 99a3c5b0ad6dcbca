/*
 * Result contract for Facebook calls: an error code and a success flag.
 */
namespace BelteDex {
	public interface IFacebookResult {
		int ErrorCode { get; }
		bool Success { get; }
	}
}
