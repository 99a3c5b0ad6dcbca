/*
 * Minimal completion contract that exposes only whether the operation completed successfully.
 */
namespace App.Game
{
    public interface ICustomYield
    {
        bool CompletedSuccess { get; }
    }
}
