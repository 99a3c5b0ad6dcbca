/*
 * Request outcomes; None is 0, so an unset result reads as None.
 */
namespace App.Game.Requesting.Requests
{
    public enum eRequestResult
    {
        None,
        Cancel,
        Failure,
        Success,
    }
}
