/*
 * Callback delegate that receives a Response wrapping a protobuf message type.
 */
using Google.Protobuf;

namespace BelteDex {
	public delegate void ServiceResponse<T> (Response<T> result) where T : IMessage;
}
