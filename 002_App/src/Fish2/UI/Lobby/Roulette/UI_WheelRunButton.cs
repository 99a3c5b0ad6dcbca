/*
 * Drives the roulette spin button. On each roulette model update it picks which layer to show
 * (free, ads, paid or wait) and sets the wheel centre sprite and light mode to match. Spin
 * requests come from HandleClickSpinFree, which the ads reward event also calls, or from the buy
 * operation data for paid spins. UpdateRunRequest tracks the request and waits for it to complete;
 * on success onRouletteStart is raised with the request's LotID so a listener can spin the wheel.
 * While IsBlocked is true the universal part is hidden and only the wait layer shows.
 */
using System;
using App;
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using Fish2.UI.Common;
using Fish2.UI.Common.Flights;
using Fish2.UI.Common.Utils;
using Fish2.UI.Common.Elements;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Buttons;
using Fish2.UI.Lobby.Common.Buttons.Currency;
using UI.Model;
using UI.Model.Roulette;

namespace Fish2.UI.Lobby.Roulette
{
    public class UI_WheelRunButton : UI_LayeredElement,
        IUI_OperationDetails
    {
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject universalPart;
        [UnityEngine.SerializeField]
        private UI_RequestButton freeButton;
        [UnityEngine.SerializeField]
        private UI_AdsButton adsButton;
        [UnityEngine.SerializeField]
        private UI_BuyButton priceButton;
        [UnityEngine.SerializeField]
        private UI_WheelLights lights;
        [UnityEngine.SerializeField]
        private UISprite wheelSprite;
        private UI_ModelRoulette currentModel;
        private bool isBlocked = false;
        /// <summary>
        /// Layer indices passed to TurnOnOnly. The wait layer shows while a request is pending,
        /// while the button is blocked, or before any model has arrived.
        /// </summary>
        private const int cLayerSpinFree = 0;
        private const int cLayerSpinAds = 1;
        private const int cLayerSpinPaid = 2;
        private const int cLayerWait = 3;
        /// <summary>
        /// Key passed to the buy operations mediator to fetch this button's buy operation data.
        /// </summary>
        private const string cBuyOperationUID = "Wheel UID";

        /// <summary>
        /// The pending spin request. While it is non-null, a model update shows the wait layer
        /// instead of a spin layer.
        /// </summary>
        private R_RunRoulette Request { get; set; }

        public event Action<int> onRouletteStart;

        private UI_BuyOperationData buyOperationData;

        /// <summary>
        /// Setting the flag reruns HandleWheelModelUpdate with the last model, so the layer and the
        /// universal part change at once instead of waiting for the next model update.
        /// </summary>
        public bool IsBlocked
        {
            get { return this.isBlocked; }
            set
            {
                this.isBlocked = value;
                HandleWheelModelUpdate(this.currentModel);
            }
        }

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            // Subscribed from initial prepare until ClearBeforeDestroy, so the button follows
            // every roulette model update for its whole life. An ads reward is handled exactly
            // like a free-spin click.
            UI_Model.Roulette.WhenUpdate += HandleWheelModelUpdate;

            this.adsButton.OnAdsRewardReceivedEvent += HandleClickSpinFree;
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            UI_Model.Roulette.WhenUpdate -= HandleWheelModelUpdate;

            this.adsButton.OnAdsRewardReceivedEvent -= HandleClickSpinFree;
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();

            // Unhooks the pending request and the buy data handler, so a despawned, pooled button
            // stops reacting to a request started before it was despawned.
            ClearRequest();
            ClearBuyOperationData();
        }

        private void HandleWheelModelUpdate(UI_ModelRoulette rouletteModel)
        {
            // The old buy data is unhooked before any new data is fetched, so this button keeps at
            // most one WhenBuyRequestCreatedEvent handler.
            ClearBuyOperationData();
            this.currentModel = rouletteModel;
            this.universalPart.SetActive(!isBlocked);

            if (!this.isBlocked && this.currentModel != null)
            {
                eRouletteSpinType wheelType = rouletteModel.SpinType;

                // Buy data is set up for a Price spin even while a request is pending. The
                // mediator gets a lambda that adds an R_RunRoulette request. UpdateRunRequest is
                // hooked to WhenBuyRequestCreatedEvent, so a bought spin is tracked like a free
                // one.
                if (wheelType == eRouletteSpinType.Price)
                {
                    this.buyOperationData = UI_BuyOperationsMediator.Instance.GetBuyOperationData(UI_WheelRunButton.cBuyOperationUID,
                                                                                                  null,
                                                                                                  () => Requester.Add<R_RunRoulette>());

                    this.buyOperationData.WhenBuyRequestCreatedEvent += this.UpdateRunRequest;

                    priceButton.MountModel(rouletteModel.SpinBuyLot, this, this.buyOperationData);
                }

                if (this.Request != null)
                {
                    TurnOnOnly(UI_WheelRunButton.cLayerWait);
                }
                else
                {
                    if (wheelType == eRouletteSpinType.Free)
                    {
                        TurnOnOnly(UI_WheelRunButton.cLayerSpinFree);

                        wheelSprite.spriteName = "_wheel_center";
                        lights.RunOn();
                    }
                    else if (wheelType == eRouletteSpinType.Ads && Ads.IsInitialized)
                    {
                        TurnOnOnly(UI_WheelRunButton.cLayerSpinAds);

                        wheelSprite.spriteName = "_wheel_center_off";
                        lights.RunOff();
                    }
                    else if (wheelType == eRouletteSpinType.Price)
                    {
                        TurnOnOnly(UI_WheelRunButton.cLayerSpinPaid);

                        wheelSprite.spriteName = "_wheel_center_off";
                        lights.RunOff();
                    }

                    wheelSprite.MakePixelPerfect();
                }
            }
            else
            {
                TurnOnOnly(UI_WheelRunButton.cLayerWait);
            }
        }

        /// <summary>
        /// Each call adds a new R_RunRoulette request and hands it to UpdateRunRequest. The ads
        /// reward event calls it, and because it is public it can also serve as a click handler.
        /// </summary>
        public void HandleClickSpinFree()
        {
            UpdateRunRequest(Requester.Add<R_RunRoulette>());
        }

        /// <summary>
        /// The earlier request is unhooked first, so only the newest request's completion is
        /// handled. The lit centre sprite and active lights show at once, before any model update.
        /// </summary>
        private void UpdateRunRequest(IRequest request)
        {
            ClearRequest();

            this.Request = request as R_RunRoulette;
            this.Request.WhenCompleteEvent += OnRequestCompleted;

            wheelSprite.spriteName = "_wheel_center";
            wheelSprite.MakePixelPerfect();
            lights.RunActive();
        }

        /// <summary>
        /// On success, LotID is read and passed to onRouletteStart before ClearRequest nulls
        /// Request. On any other result the request is simply dropped.
        /// </summary>
        private void OnRequestCompleted(IRequest request, eRequestResult result)
        {
            if (result == eRequestResult.Success)
            {
                AudioController.Play("l_chest_show_up");

                if (this.onRouletteStart != null)
                    this.onRouletteStart(this.Request.LotID);
            }

            ClearRequest();
        }

        private void ClearRequest()
        {
            if (this.Request != null)
            {
                this.Request.WhenCompleteEvent -= OnRequestCompleted;
                this.Request = null;
            }
        }

        private void ClearBuyOperationData()
        {
            if (this.buyOperationData != null)
            {
                this.buyOperationData.WhenBuyRequestCreatedEvent -= this.UpdateRunRequest;
                this.buyOperationData = null;
            }
        }

        /// <summary>
        /// Supplies the buy flow's operation details: the localized operation name formatted with
        /// an empty argument, plus two empty fields.
        /// </summary>
        UI_OperationDetailsData IUI_OperationDetails.CreateOperationDetailsData()
        {
            return new UI_OperationDetailsData(String.Format(Language.Get("ME_BUY_FISH_OPERATION_NAME"), string.Empty), string.Empty, string.Empty);
        }
    }
}
