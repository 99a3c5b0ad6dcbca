using App.Game.Requesting.Requests;
using UnityEngine;

namespace Fish2.UI.Lobby.Common
{
    /// <summary>
    /// Layered button that starts requests: the request it is given (SetRequest, or
    /// RequesterEx.RequestStartWithArgs with this button as emitter) keeps it inactive and its
    /// UIButton disabled until the request completes; subclasses redraw in UpdateView and hear
    /// the result in OnUpdateRequestComplete.
    /// </summary>
    public class UI_RequestButton : Fish2.UI.Common.UI_LayeredElement, IRequestEmitter
    {
        [SerializeField]
        private UIButton button;

        private IRequest request;
        private bool isEnabled = true;
        private bool? shownActive;

        public UIButton Button
        {
            get
            {
                if (button == null)
                {
                    button = GetComponent<UIButton>();
                }
                return button;
            }
        }

        /// <summary>
        /// Set from outside to switch the button off whatever its own state.
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set
            {
                if (isEnabled != value)
                {
                    isEnabled = value;
                    UpdateView();
                }
            }
        }

        /// <summary>
        /// Enabled and not waiting for a request.
        /// </summary>
        public bool IsActive
        {
            get { return isEnabled && request == null; }
        }

        public void SetRequest(IRequest value)
        {
            DropRequest();
            request = value;
            if (request != null)
            {
                // A request that is already complete answers at once.
                request.WhenCompleteEvent += OnRequestComplete;
            }
            UpdateView();
        }

        /// <summary>
        /// Writes the button's state only when IsActive changes, so a subclass that switched the
        /// button itself (UI_AdsButton while it waits) keeps what it set.
        /// </summary>
        protected virtual void UpdateView()
        {
            if (Button != null && shownActive != IsActive)
            {
                shownActive = IsActive;
                Button.isEnabled = IsActive;
            }
        }

        protected virtual void OnUpdateRequestComplete(IRequest completed, eRequestResult result)
        {
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            DropRequest();
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();
            DropRequest();
        }

        private void OnRequestComplete(IRequest completed, eRequestResult result)
        {
            if (completed != request)
            {
                return;
            }
            DropRequest();
            OnUpdateRequestComplete(completed, result);
            UpdateView();
        }

        private void DropRequest()
        {
            if (request != null)
            {
                request.WhenCompleteEvent -= OnRequestComplete;
                request = null;
            }
        }
    }
}
