/*
 * Callback delegate whose result must implement ISessionInfo.
 */
namespace BelteDex {
	public delegate void AuthenticateServiceCallback<T> (T result) where T : ISessionInfo;
}
