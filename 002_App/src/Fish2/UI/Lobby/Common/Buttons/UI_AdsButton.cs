/*
 * Drives a rewarded-ad button for the ad type stored in guid. UpdateView runs every frame from
 * Update. It looks up the ad model lazily, subscribes to changes in its remaining shows, and
 * re-attaches any watching request already running for the same ad type. It then derives a state
 * from the button's activity, the model's availability and the ad system's initialisation.
 * UpdateState applies only real changes, toggles the content and the button, and raises
 * OnStateChangedEvent. A click in the Available state starts a watching request whose start and
 * end callbacks raise the public events. Close drops the model and request subscriptions.
 */
using Fish2.UI.Common.Pools;
using UnityEngine;
using System;
using UI.Model;
using UI.Model.Ads;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using ConfigAdsTypes;
namespace Fish2.UI.Lobby.Common.Buttons 
{   public class UI_AdsButton : UI_RequestButton
    {
        //============================================================================================================================ 
        // COMPONENTS 
        // View component references. 
        //============================================================================================================================ 
        [SerializeField]
        private Transform content;
        /// <summary>
        /// The attribute applies to guid below; the blank line does not separate them.
        /// </summary>
        [SerializeField]

        private AdsTypeID guid = AdsTypeID.AdsFreeChest;

        //--------------------------------------------------------------------------------------------------------------------
        public bool IsWatching { get; private set; }
        //--------------------------------------------------------------------------------------------------------------------
        public eAdsButtonState CurrentState { get; private set; }
        public bool IsAvailable
        {
            get
            {
                return CurrentState == eAdsButtonState.Available;
            }
        }

        /// <summary>
        /// Null until UpdateView finds a model for guid; Close resets it so the next UpdateView
        /// looks the model up again.
        /// </summary>
        public UI_ModelAd currentModel;
        public TimeSpan CooldownRemaining
        {
            get
            {
                // Reports zero while no model is bound.
                return currentModel != null ? currentModel.CooldownRemaining : TimeSpan.Zero;
            }
        }
        public int Charges
        {
            get
            {
                // Reads the model without a null check, so it requires a bound model.
                return currentModel.ShowRemaining;
            }
        }
        public AdsTypeID Type
        {
            get
            {
                return guid;
            }
        }

        /// <summary>
        /// Kept so that ClearWatchingRequest can detach its start and end callbacks.
        /// </summary>
        private App.Game.Requesting.Requests.R_AdsWatching watchingRequest;
        //--------------------------------------------------------------------------------------------------------------------
        // Some external logic will can subscribe on which event
        public event Action OnAdsStartWatchingEvent;
        public event Action OnAdsRewardReceivedEvent;
        //--------------------------------------------------------------------------------------------------------------------
        public event Action<UI_AdsButton> OnStateChangedEvent;
        /// <summary>
        /// Adding a handler also calls it at once with this button when the state is already known,
        /// so late subscribers do not wait for the next change; Undefined means there is nothing to
        /// report yet.
        /// </summary>
        public event Action<UI_AdsButton> WhenStateChangedEvent
        {
            add
            {
                this.OnStateChangedEvent += value;
                if (CurrentState != eAdsButtonState.Undefined)
                {
                    value(this);
                }
            }
            remove
            {
                this.OnStateChangedEvent -= value;
            }
        }
        //===============================================================================================================
        // Pooling
        //===============================================================================================================
        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            this.RegisterEvents();
        }
        //===============================================================================================================
        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            UnregisterEvents();
        }
        //===============================================================================================================
        private void RegisterEvents()
        {
            EventDelegate.Add(this.Button.onClick, OnButtonClick);
        }
        //===============================================================================================================
        private void UnregisterEvents()
        {
            EventDelegate.Remove(this.Button.onClick, OnButtonClick);
        }
        //===============================================================================================================
        protected override void ResetAfterSpawn()
        {
            base.ResetAfterSpawn();

            // Setting the state to Undefined makes the next UpdateView apply a state even if it
            // equals the one from before despawn, because UpdateState skips unchanged states.
            IsWatching = false;
            CurrentState = eAdsButtonState.Undefined;
        
            // Rebinds only when no model is left from before, since Close on despawn clears it.
            if (this.currentModel == null)
            {
                this.Open();
            }              
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            this.Close();
        }
        //===============================================================================================================
        // Firing method from outside.
        //===============================================================================================================
        public void Open()
        {
            UpdateView();
        }
        //===============================================================================================================
        public void Close()
        {
            if (this.currentModel != null)
            {
                this.currentModel.WhenShowRemainingChangedEvent -= OnShowRemaningChanged;
                this.currentModel = null;
            }

            this.ClearWatchingRequest();
        }
        //===============================================================================================================
        protected virtual void Update()
        {
            // Polling every frame picks up cooldown ends and ad initialisation without events;
            // UpdateState filters out frames where nothing changed.
            this.UpdateView();  
        }
        //===============================================================================================================
        protected override void UpdateView()
        {
            base.UpdateView();

            if (this.currentModel == null)
            {
                // When the ads model has no entry yet, currentModel stays null and the lookup
                // repeats next frame.
                this.currentModel = UI_Model.Ads[guid];

                if (this.currentModel != null)
                {
                    this.currentModel.WhenShowRemainingChangedEvent += OnShowRemaningChanged;

                    // Finds a watching request already running for the same ad type, so a
                    // respawned or reopened button shows that watch instead of allowing a second
                    // one.
                    this.watchingRequest = Requester.FindRequest<R_AdsWatching>(false, start =>
                    {
                        return start.AdType == this.guid;
                    });

                    if (this.watchingRequest != null)
                    {
                        this.IsWatching = true;
                        this.SetRequest(this.watchingRequest);

                        // Re-attached requests get the same callbacks as new ones, so their end
                        // still resets IsWatching and can grant the reward event.
                        this.watchingRequest.onStart += this.OnWatchingStart;
                        this.watchingRequest.onEnd += this.OnWatchingEnd;
                    }
                    else
                    {
                        this.IsWatching = false;
                    }
                }
            }

            
            if (this.currentModel != null)
            {
                // Inactive gives NotAvailable. Active with an available model gives Available once
                // the ad system is initialised and NotReady before then. Active with an
                // unavailable model gives Wait.
                var state = eAdsButtonState.Undefined;
                if (this.IsActive)
                {
                    if (this.currentModel.IsAvailable)
                    {
                        state = App.Ads.IsInitialized ? eAdsButtonState.Available : eAdsButtonState.NotReady;
                    }
                    else
                    {
                        state = eAdsButtonState.Wait;
                    }
                }
                else
                {
                    state = eAdsButtonState.NotAvailable;
                }

                this.UpdateState(state);
            }
            else
            {
                // UpdateState ignores Undefined, so without a model the button keeps its previous
                // look.
                this.UpdateState(eAdsButtonState.Undefined);
            }
        }
        //===============================================================================================================
        // Manage states.
        //===============================================================================================================
        private bool UpdateState(eAdsButtonState buttonState)
        {
            // Returns false without raising the event when the state is unchanged or Undefined.
            if (this.CurrentState == buttonState || buttonState == eAdsButtonState.Undefined)
            {
                return false;
            }

            this.CurrentState = buttonState;

            // NotReady has no case here, so it leaves the content and the enabled flag as they
            // were and only updates CurrentState and the event.
            switch (buttonState)
            {
                case eAdsButtonState.NotAvailable:
                case eAdsButtonState.Wait:
                    if (content != null)
                    {
                        content.gameObject.SetActive(false);
                    }
                    this.Button.isEnabled = false;
                    break;

                case eAdsButtonState.Available:
                    if (content != null)
                    {
                        content.gameObject.SetActive(true);
                    }
                    this.Button.isEnabled = true;
                    break;
            }

            if (this.OnStateChangedEvent != null)
            {
                this.OnStateChangedEvent(this);
            }

            return true;
        }
        //===============================================================================================================
        // User interface logic.
        //===============================================================================================================
        public void OnButtonClick()
        {
            // The IsWatching check blocks a second request while one is already running.
            if (this.CurrentState == eAdsButtonState.Available && this.IsWatching == false)
            {
                this.IsWatching = true;

                // The request receives the start and end callbacks directly, and the request
                // object is kept so the callbacks can be removed later.
                this.watchingRequest = Requester.Add<R_AdsWatching>(this.currentModel.AdsTypeID, (Action<eRequestResult>)(this.OnWatchingStart), (Action<eRequestResult>)(this.OnWatchingEnd));
                this.SetRequest(this.watchingRequest);
            }
        }
        //===============================================================================================================
        private void OnWatchingStart(eRequestResult result)
        {
            if (result == eRequestResult.Success && this.OnAdsStartWatchingEvent != null)
            {
                this.OnAdsStartWatchingEvent();
            }
        }
        //===============================================================================================================
        private void OnWatchingEnd(eRequestResult result)
        {
            // Cleared before the event is raised, so reward handlers see the button idle again.
            this.ClearWatchingRequest();
            this.IsWatching = false;

            if (result == eRequestResult.Success && this.OnAdsRewardReceivedEvent != null)
            {
                this.OnAdsRewardReceivedEvent();
            }
        }
        //===============================================================================================================
        private void ClearWatchingRequest()
        {
            if (this.watchingRequest != null)
            {
                this.watchingRequest.onEnd -= this.OnWatchingEnd;
                this.watchingRequest.onStart -= this.OnWatchingStart;
                this.watchingRequest = null;
            }
        }
        //===============================================================================================================
        // Model events logic.
        //===============================================================================================================
        private void OnShowRemaningChanged(UI_ModelAd model)
        {
            // Raises the event even when the state did not change, so listeners can read the new
            // Charges value.
            UpdateView();

            if (this.OnStateChangedEvent != null)
            {
                this.OnStateChangedEvent(this);
            }
        }
    }
}
