/*
 * Base for reward layers that advance step by step. OnClick hides the continue tip and passes a
 * step index to the overridable RequestNextStep. Reset puts the index back to 0 and shows the tip
 * again.
 */
using Fish2.UI.Common;
using UnityEngine;

namespace Fish2.UI.Lobby.Reward.Layers.Base
{
    public class UI_RewardBase : global::UI.Common.UI_Behaviour
    {
        [SerializeField] private GameObject continueTip = null;
        private int index = 0;

        protected GameObject ContinueTip
        {
            get
            {
                return continueTip;
            }
        }

        protected override void Validate()
        {
            base.Validate();
        }

        private void OnClick()
        {
            continueTip.SetActive(false);

            // Post-increment, so the first call passes 0, then 1, 2 and so on until Reset.
            RequestNextStep(index++);
        }

        protected virtual void RequestNextStep(int index)
        {
        }

        public virtual void Reset()
        {
            index = 0;

            continueTip.SetActive(true);
        }

        public virtual void Stop()
        {

        }
    }
}
