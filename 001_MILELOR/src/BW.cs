// The library's old namespace BW, still named by the entity interfaces and game code.
namespace BW
{
    public interface IEntityExtension : MILELOR.IEntityExtension
    {
    }

    public interface IEntityStateCallbacks : MILELOR.IEntityStateCallbacks
    {
    }

    public interface IServerConnectionHandler : MILELOR.IServerConnectionHandler
    {
    }
}

namespace BW.Extensions
{
    public static class FloatExtensions
    {
        /// <summary>
        /// Equality within float precision (Mathf.Approximately's rule).
        /// </summary>
        public static bool Approximately(this float a, float b)
        {
            return UnityEngine.Mathf.Approximately(a, b);
        }
    }
}
