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
            return System.Math.Abs(b - a) < System.Math.Max(1e-6f * System.Math.Max(System.Math.Abs(a), System.Math.Abs(b)), 1.1920929E-07f * 8f);
        }
    }
}
