/*
 * Holds the completion state of one tutorial step and sends a completion request for it. While a
 * request is pending, IsCompleted reports true even though the stored flag is still false, and
 * Complete will not send a second request. The request callback only drops the pending request;
 * the stored flag changes only through UpdateData.
 */
using System;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using ConfigTutorialTypes;
using PData;
using UI.Model.Common;
using UI.Model.Rewards;

namespace UI.Model.Tutorial
{
    public class UI_ModelTutorialStep
    {
        private bool isCompleted;
        private R_TutorialCompleteStep currentRequest;

        public UI_ModelTutorialStep(TutorialType staticData)
        {
            this.StaticData = staticData;
            if (staticData.CheckReward != null)
                this.CheckRewards = new UI_ModelRewardList(staticData.CheckReward);
        }

        public TutorialType StaticData { get; private set; }

        public UI_ModelRewardList CheckRewards { get; private set; }

        public bool IsCompleted
        {
            get { return this.currentRequest != null || this.isCompleted; }
            set
            {
                // The change event fires only when the stored flag actually flips, not when a
                // pending request alone changes what the getter returns.
                if (value == this.isCompleted)
                    return;
                this.isCompleted = value;
                if (this.OnStepCompletedChangeEvent != null)
                    this.OnStepCompletedChangeEvent(this);
            }
        }

        public event Action<UI_ModelTutorialStep> OnStepCompletedChangeEvent;

        /// <summary>
        /// Subscribing also invokes the handler once with this step, so a listener starts in sync
        /// with the current state.
        /// </summary>
        public event Action<UI_ModelTutorialStep> WhenStepCompletedChangeEvent
        {
            add
            {
                this.OnStepCompletedChangeEvent += value;
                value(this);
            }
            remove { this.OnStepCompletedChangeEvent -= value; }
        }

        public void UpdateData(TutorialEntry pdataElement, PData.PData pdata)
        {
            // Being listed in the player's tutorial entries is enough to count as completed; no
            // field of the entry is read.
            this.IsCompleted = true;
        }

        public void UpdateData(bool isCompleted)
        {
            this.IsCompleted = isCompleted;
        }

        public void Complete()
        {
            if (this.IsCompleted || this.currentRequest != null)
                return;
            this.currentRequest = Requester.Add<R_TutorialCompleteStep>((uint) this.StaticData.TutorialTypeID);
            this.currentRequest.WhenCompleteEvent += this.OnRequestComplete;
        }

        private void OnRequestComplete(IRequest request, eRequestResult result)
        {
            this.currentRequest.WhenCompleteEvent -= this.OnRequestComplete;
            this.currentRequest = null;
        }
    }
}
