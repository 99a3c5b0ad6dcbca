/*
 * Result shape of store operations: an error string and a cancellation flag.
 */
namespace App.Game
{
    public interface IStoreResult
    {
        string Error { get; }

        bool Cancelled { get; }
    }
}
