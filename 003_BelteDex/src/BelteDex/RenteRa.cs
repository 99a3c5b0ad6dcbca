/*
 * Callback delegate whose result must implement IFacebookResult.
 */
namespace BelteDex {
	public delegate void FacebookServiceCallback<T> (T result) where T : IFacebookResult;
}
