/*
 * Publishes session info through an event and refreshes the session on request.
 */
namespace BelteDex {
	internal interface ISessionTokenProvider {
		event AuthenticateServiceCallback<ISessionInfo> GetSessionInfo;
		void SessionRefresh(bool force = false, float delaySeconds = -1, bool resetSessionToken = false);
	}
}
