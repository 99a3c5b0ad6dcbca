/*
 * Keeps IsOpened paired with its hosting element's Open and Closed states, so OnElementOpened and
 * OnElementClosed run once per cycle. A despawn while open also triggers OnElementClosed.
 * Overrides must call the base methods to keep IsOpened in sync.
 */
namespace Fish2.UI.Common.Elements
{
    using UI;

    public class UI_BehaviourEvented : UI_ElementDepended, IUI_BehaviourEvented
    {
        public bool IsOpened { get; private set; }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            if (this.IsOpened)
            {
                this.OnElementClosed();
            }
        }

        public virtual void OnElementOpened()
        {
            this.IsOpened = true;
        }

        public virtual void OnElementClosed()
        {
            this.IsOpened = false;
        }

        protected override void OnStateChange(UI_Element.eState state)
        {
            base.OnStateChange(state);
            // The IsOpened checks stop a repeated state report from firing the same callback
            // twice.
            if (state == UI_Element.eState.Open)
            {
                if (!this.IsOpened)
                {
                    this.OnElementOpened();
                }
            }
            else if ((state == UI_Element.eState.Closed) && this.IsOpened)
            {
                this.OnElementClosed();
            }
        }
    }
}
