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
