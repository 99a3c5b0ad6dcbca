/*
 * Resizes every UI_StretchableObject under the container whenever the source widget's dimensions
 * change, then sizes the container's cells from the largest child. In the height mode, children
 * get a common height and the cell width follows their widest member. The width mode mirrors this.
 * Listeners receive the applied size, and the optional scroll view resets at the end.
 */
namespace Fish2.UI.Common.Elements
{
    using System;
    using UnityEngine;

    public class UI_StretchableHandler : MonoBehaviour
    {
        [SerializeField]
        private UIWidget source;
        [SerializeField]
        private UIWidgetFormator container;
        [SerializeField]
        private UIScrollView scroll;
        [SerializeField]
        private UIWidget.AspectRatioSource ratioSource = UIWidget.AspectRatioSource.BasedOnHeight;
        /// <summary>
        /// Extra fraction added to the largest child size to get the cell size. For example, with
        /// 0.1, a 200-wide child gives a 220 cell.
        /// </summary>
        [SerializeField]
        private float indentPercent = 0.1f;
        /// <summary>
        /// Fraction removed from the source size before clamping. It is applied to width as well in
        /// the width mode.
        /// </summary>
        [SerializeField]
        private float bottomMarginPercent = 0.05f;
        /// <summary>
        /// Upper bound for the stretched size after the margin is removed.
        /// </summary>
        [SerializeField]
        private float maximum = 870f;

        public event Action<float> OnHeightChange;

        public event Action<float> OnWidthChange;

        private void Awake()
        {
            // Subscribing here makes every source resize rerun StretchObjects.
            this.source.onChange += new UIWidget.OnDimensionsChanged(this.OnDimensionsChanged);
        }

        private void OnDestroy()
        {
            this.source.onChange -= new UIWidget.OnDimensionsChanged(this.OnDimensionsChanged);
        }

        [ContextMenu("Stretch objects")]
        public void StretchObjects()
        {
            UI_StretchableObject[] componentsInChildren = this.container.GetComponentsInChildren<UI_StretchableObject>();
            if (this.ratioSource == UIWidget.AspectRatioSource.BasedOnHeight)
            {
                // For example, a source height of 1000 with a 0.05 margin gives 950, which is
                // clamped to 870. Each child is then set to 870.
                float h = Mathf.Clamp((float) (this.source.height * (1f - this.bottomMarginPercent)), (float) 0f, this.maximum);
                float maxWidth = 0f;
                foreach (UI_StretchableObject sourceObject in componentsInChildren)
                {
                    sourceObject.StretchForHeight(Mathf.FloorToInt(h));
                    if (sourceObject.Width > maxWidth)
                    {
                        maxWidth = sourceObject.Width;
                    }
                    // The cell width, reposition and event run after each child using the running
                    // maximum, so the last pass reflects the widest child. With no children,
                    // nothing here runs and no event fires.
                    this.container.DesirableCellWidth(maxWidth * (1f + this.indentPercent));
                    this.container.Reposition();
                    if (this.OnHeightChange != null)
                    {
                        this.OnHeightChange(h);
                    }
                }
            }
            else if (this.ratioSource == UIWidget.AspectRatioSource.BasedOnWidth)
            {
                // Same as the height mode but driven by source width. The children's heights
                // decide the cell height.
                float w = Mathf.Clamp((float) (this.source.width * (1f - this.bottomMarginPercent)), (float) 0f, this.maximum);
                float maxHeight = 0f;
                foreach (UI_StretchableObject sourceObject in componentsInChildren)
                {
                    sourceObject.StretchForWidth(Mathf.FloorToInt(w), true);
                    if (sourceObject.Height > maxHeight)
                    {
                        maxHeight = sourceObject.Height;
                    }
                    this.container.DesirableCellHeight(maxHeight * (1f + this.indentPercent));
                    this.container.Reposition();
                    if (this.OnWidthChange != null)
                    {
                        this.OnWidthChange(w);
                    }
                }
                // An extra reposition after the loop, which the height mode does not have.
                this.container.Reposition();
            }
            if (this.scroll != null)
            {
                this.scroll.ResetPosition();
            }
        }

        private void OnDimensionsChanged()
        {
            this.StretchObjects();
        }

        public UIWidgetFormator Formator
        {
            get =>
                this.container;
            set =>
                this.container = value;
        }
    }
}
