/*
 * Plain UInterface, not a MonoBehaviour, whose Init, Show and Close only log errors. Because it is
 * not a MonoBehaviour, the native controller's lookup treats it as absent.
 */
namespace App.UI.Native
{
    using UnityEngine;

    public class UIDefault : UInterface
    {
        public void Init(params object[] param) { Debug.LogError("[App.UI.Native.UIDefault] illegal Init"); }
        public void Show(params object[] param) { Debug.LogError("[App.UI.Native.UIDefault] illegal  Show"); }
        public void Close(params object[] param) { Debug.LogError("[App.UI.Native.UIDefault] illegal Close"); }
		public void Clear() {}
        public bool IsDontDestroy { get; private set; }
        public void Dispose() { }
    }
}
