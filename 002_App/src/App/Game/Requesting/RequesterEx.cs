/*
 * Extension helpers for the request system. They start a typed request from an emitter through
 * Requester.Add, map account error codes to request results, and report a request exception whose
 * message is prefixed with the request's runtime type.
 */
using App.Game.Requesting.Requests;

namespace App.Game.Requesting
{
	public static class RequesterEx
	{
		public static T RequestStartWithArgs<T>(this IRequestEmitter emitter, params object[] arguments) where T : RequestBase
		{
			return Requester.Add<T>(emitter, arguments);
		}

		public static eRequestResult ToRequestResult(this AccountCommands.ERRORS error)
		{
			// Every error code other than ResSuccess maps to Failure.
			return error == AccountCommands.ERRORS.ResSuccess ? eRequestResult.Success : eRequestResult.Failure;
		}

		public static IRequest ThrowException(this IRequest state, string message, params object[] args)
		{
			RequestException.Throw(state.GetType() + " : " + message, args);
			return state;
		}
	}
}
