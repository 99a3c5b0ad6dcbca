/*
 * Element-bound behaviour with a UIToggle. It maps the toggle's value to OnToggleOpened or
 * OnToggleClosed. When the hosting element closes while the toggle is on, OnToggleClosed runs as
 * well, so subclasses can clean up the same way as for a manual switch-off.
 */
namespace Fish2.UI.Common.Elements
{
    using UnityEngine;

    public abstract class UI_ToggleEvented : UI_BehaviourEvented
    {
        [SerializeField]
        private UIToggle toggle;

        protected UI_ToggleEvented()
        {
        }

        protected override void Validate()
        {
            base.Validate();
        }

        protected virtual void OnToggleOpened()
        {
        }

        protected virtual void OnToggleClosed()
        {
        }

        public override void OnElementClosed()
        {
            base.OnElementClosed();
            // Checks the toggle value after base.OnElementClosed has already cleared IsOpened.
            if (this.toggle.value)
            {
                this.OnToggleClosed();
            }
        }

        private void OnToggleStateChange()
        {
            if (this.toggle.value)
            {
                this.OnToggleOpened();
            }
            else
            {
                this.OnToggleClosed();
            }
        }

        public UIToggle Toggle =>
            this.toggle;
    }
}
