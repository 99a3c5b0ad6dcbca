/*
 * Session state: session and device tokens, token validity and an error.
 */
namespace BelteDex {
	public interface ISessionInfo {
		string SessionToken { get; }
		string DeviceToken { get; }

		bool IsValidSessionToken { get; }
		ServiceErrorList.Error Error { get; }
	}
}
