/*
 * Single-method contract for components that accept an IRequest.
 */
namespace App.Game.Requesting.Requests
{
    public interface IRequestEmitter
    {
        void SetRequest(IRequest request);
    }
}
