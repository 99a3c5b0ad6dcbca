/*
 * Response contract: typed protobuf payload, status code, success flag and error text.
 */
using Google.Protobuf;

namespace BelteDex {    
	public interface IResponse {
		T GetData<T>() where T : IMessage;
		long Code { get; }
		bool Success { get; }
		string Error { get; }
	}
}
