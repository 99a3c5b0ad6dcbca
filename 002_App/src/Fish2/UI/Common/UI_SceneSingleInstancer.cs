using UnityEngine;

namespace Fish2.UI.Common
{
    /// <summary>
    /// The one component of type T in the loaded scenes: Instance finds it (and keeps it until it is
    /// destroyed with its scene); unlike UI_Singleton nothing is created when there is none.
    /// </summary>
    public class UI_SceneSingleInstancer<T> : MonoBehaviour where T : MonoBehaviour
    {
        private static T instance;

        public static T Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = FindObjectOfType<T>();
                }
                return instance;
            }
        }

        public static bool IsHasInstance
        {
            get { return Instance != null; }
        }
    }
}
