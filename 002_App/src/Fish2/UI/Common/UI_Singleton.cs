namespace Fish2.UI.Common
{
    /// <summary>
    /// SingletonMonoBehavior for UI components: Instance finds the component in the loaded scenes
    /// or creates it on a new object kept across scene loads; one placed in a scene stays tied to
    /// that scene.
    /// </summary>
    public class UI_Singleton<T> : SingletonMonoBehavior<T> where T : SingletonMonoBehavior<T>
    {
        public override bool IsDontDestroyOnLoad { get { return false; } }
    }
}
