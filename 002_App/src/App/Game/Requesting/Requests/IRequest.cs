/*
 * Request with a short id; the completion event passes both the request itself and its result.
 */
using System;

namespace App.Game.Requesting.Requests
{
    public interface IRequest
    {
        event Action<IRequest, eRequestResult> WhenCompleteEvent;

        eRequestResult Result { get; }

        short Id { get; }
        void Complete(eRequestResult result, params object[] args);
    }
}
