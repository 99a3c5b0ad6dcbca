/*
 * Protobuf message carrying a user ID, a session token and a device token.
 */
using Google.Protobuf;

namespace BelteDex {
	public interface ITokenResult : IMessage {
		string UserID { get; }
		string SessionToken { get; }
		string DeviceToken { get; }
	}
}
