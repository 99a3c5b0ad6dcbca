using UnityEngine;

namespace Common
{
    /// <summary>
    /// Extra debug log of the arena code; writes through Unity's Debug.Log.
    /// </summary>
    public static class DebugX
    {
        public static void Log(object message)
        {
            Debug.Log(message);
        }
    }
}
