/*
 * Binds a behaviour to a serialized UI_Element and forwards its state changes to OnStateChange.
 * Subscribing through WhenStateChange delivers the current state at once, and ResetAfterSpawn
 * replays it for pooled reuse. The handler is removed in ClearBeforeDestroy.
 */
namespace Fish2.UI.Common.Elements
{
    using System;
    using global::UI.Common;
    using UnityEngine;

    public class UI_ElementDepended : UI_Behaviour
    {
        [SerializeField]
        private UI_Element element;

        protected UI_Element Element =>
            this.element;

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();
            this.element.WhenStateChange += new Action<UI_Element.eState>(this.OnStateChange);
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();
            // A new delegate over the same instance method compares equal, so this removes the
            // handler added in InitialPrepare.
            this.element.WhenStateChange -= new Action<UI_Element.eState>(this.OnStateChange);
        }

        protected override void ResetAfterSpawn()
        {
            base.ResetAfterSpawn();
            this.OnStateChange(this.element.State);
        }

        protected virtual void OnStateChange(UI_Element.eState state)
        {
        }
    }
}
