/*
 * Gives native UI screens a MonoBehaviour base whose lifecycle methods are empty virtuals for
 * subclasses to override.
 */
namespace App.UI.Native
{
    using UnityEngine;

    public class UIAbstract : MonoBehaviour, UInterface
    {

		public virtual void Clear() {}

        public virtual bool IsDontDestroy { get { return false; } }

        public virtual void Dispose() { if (IsDontDestroy) return; }

        public virtual void Init() { }

        public virtual void Init(params object[] param) { }

        public virtual void Show(params object[] param) { }

        public virtual void Close(params object[] param) { }

        /// <summary>
        /// Unity calls this private message every frame while the object is active, so subclasses
        /// override FrameUpdate instead of Update.
        /// </summary>
        void Update() { FrameUpdate(); }

        protected virtual void FrameUpdate() { }
    }
}
