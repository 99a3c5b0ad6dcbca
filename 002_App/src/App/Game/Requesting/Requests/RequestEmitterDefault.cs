/*
 * IRequestEmitter whose SetRequest throws NotImplementedException on every call.
 */
using System;

namespace App.Game.Requesting.Requests
{
	public class RequestEmitterDefault : IRequestEmitter
	{
		public void SetRequest(IRequest request)
		{
			throw new NotImplementedException();
		}
	}
}
