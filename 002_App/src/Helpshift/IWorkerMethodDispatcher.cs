/*
 * Contract for dispatching a call by method identifier, API name and untyped argument array.
 */
namespace Helpshift
{
	public interface IWorkerMethodDispatcher
	{
		void resolveAndCallApi(string methodIdentifier, string api, object[] args);
	}
}
