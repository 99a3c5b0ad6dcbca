/*
 * Callback delegate whose result must be a protobuf message.
 */
using Google.Protobuf;

namespace BelteDex {
	public delegate void ProfileServiceCallback<T> (T result) where T : IMessage;
}
