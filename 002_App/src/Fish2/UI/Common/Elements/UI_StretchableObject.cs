/*
 * Pooled NGUI widget that the stretch handler can resize by height or by width. After a resize, it
 * broadcasts UpdateAnchors so anchored children follow. Widget is fetched in InitialPrepare, so
 * Width, Height and the stretch methods rely on that having run. On despawn, the drag-scroll link
 * is cleared so a reused instance does not keep its old scroll view.
 */
namespace Fish2.UI.Common.Elements
{
    using Fish2.UI.Common.Pools;
    using UnityEngine;

    [RequireComponent(typeof(UIWidget))]
    public class UI_StretchableObject : UI_PoolableBehaviour
    {
        [SerializeField]
        private UIDragScrollView dragScrollView;

        public float Width =>
            this.Widget.width;

        public float Height =>
            this.Widget.height;

        public UIWidget Widget { get; private set; }

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();
            this.Widget = base.GetComponent<UIWidget>();
        }

        public void StretchForHeight(int height)
        {
            // Setting the aspect mode to BasedOnHeight lets NGUI derive the width from the new
            // height. That derived width is what the handler reads through Width.
            this.Widget.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
            this.Widget.height = height;
            this.BroadcastUpdateAnchors();
        }

        /// <summary>
        /// Changes only the width and leaves the aspect mode as it is. Anchor updates can be
        /// skipped with false.
        /// </summary>
        public void StretchForWidth(int width, bool updateAnchors = true)
        {
            this.Widget.width = width;
            if (updateAnchors)
            {
                this.BroadcastUpdateAnchors();
            }
        }

        private void BroadcastUpdateAnchors()
        {
            // Reaches this GameObject and all of its children. DontRequireReceiver keeps objects
            // without UpdateAnchors from raising an error.
            this.Widget.BroadcastMessage("UpdateAnchors", SendMessageOptions.DontRequireReceiver);
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            if (this.dragScrollView != null)
            {
                this.dragScrollView.scrollView = null;
            }
        }

        public void AttachToScroll(UIScrollView scroll)
        {
            if (this.dragScrollView != null)
            {
                this.dragScrollView.scrollView = scroll;
            }
        }
    }
}
