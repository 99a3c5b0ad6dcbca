/*
 * Models a lot whose options are store products priced in real money. Add registers one option per
 * product and counts the price lookups still pending. As each price arrives, OnRealPriceReceived
 * counts down, and at zero the lot becomes ready. UpdateActualLots then picks the cheapest
 * available option as the actual one and the most expensive as the base, and listeners learn of it
 * through the option-changed events. CreatePurchaseRequest buys the actual option's product.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using UI.Model.Prices;
using UI.Model.Rewards;
using Common;
using App.Game;
using App.Game.Requesting;
using App.Game.Requesting.Requests;

namespace UI.Model.Lots
{
    public class UI_ModelLotRealPrice : UI_ModelLot
    {
        public UI_ModelLotRealPrice(string lotID)
        {
            this.lotID = lotID;
        }
        #region Protected members
        /// <summary>
        /// Keyed by product ID; Dictionary.Add throws if the same product is added twice.
        /// </summary>
        protected Dictionary<string, UI_ModelLotOptionRealPrice> lotsDetails = new Dictionary<string, UI_ModelLotOptionRealPrice>();
        #endregion
        #region Private members

        private string lotID;
        private UI_ModelLotOptionRealPrice actualLotDetails = null;
        private bool isReady;
        /// <summary>
        /// Number of added options whose price has not yet arrived; the lot becomes ready when this
        /// falls to zero or below.
        /// </summary>
        private int requestCounter = 0;
     
        #endregion

        #region Properties

        public override string LotID { get { return lotID; } }

        public override string ProductID
        {
            // Empty string, not null, until an actual option with lot details has been chosen.
            get { return ActualLotDetails != null && ActualLotDetails.LotDetails != null ? ActualLotDetails.LotDetails.ProductID : string.Empty; }
        }
        public override UI_ModelPriceList PriceList
        {
            get { return ActualLotDetails != null ? ActualLotDetails.PriceListReal : null; }
        }
        public override UI_ModelRewardList Rewards
        {
            get { return ActualLotDetails != null ? ActualLotDetails.RewardList : null; }
        }
        /// <summary>
        /// Only for informational purpose. Dynamic Pricing should be done by case.
        /// </summary>
        public UI_ModelLotOptionRealPrice BaseLotDetails
        {
            get; private set;
        }
        public UI_ModelLotOptionRealPrice ActualLotDetails
        {
            get { return actualLotDetails; }
            // The event fires on every assignment, even when the same option is set again.
            private set { actualLotDetails = value; if (OnActualLotOptionChangedEvent != null) { OnActualLotOptionChangedEvent.Invoke(this, actualLotDetails); } }
        }
        public override UI_ModelLotOption ActualOption { get { return actualLotDetails; } }
        public override UI_ModelLotOption BaseOption { get { return BaseLotDetails; } }

        public override event Action<UI_ModelLot, UI_ModelLotOption> OnActualLotOptionChangedEvent;
        public override event Action<UI_ModelLot, UI_ModelLotOption> WhenActualLotOptionChangedEvent
        {
            // Besides subscribing, a new handler is invoked at once with the current option if the
            // lot is already ready, so late subscribers do not miss it.
            add { OnActualLotOptionChangedEvent += value; if (isReady) { value.Invoke(this, ActualLotDetails); } }
            remove { OnActualLotOptionChangedEvent -= value; }
        }

        public override bool IsReady { get { return isReady; } }

        #endregion

        #region Public methods
        /// <summary>
        /// Add a lot product to look for, and get its Option data.
        /// </summary>
        /// <param name="lot">Lot that we are looking for.</param>
        public UI_ModelLotOption Add(ConfigExternalLots.RealPriceLot lot)
        {
            // The option is flagged as on promotion when any offer product in the game
            // configuration lists this product ID.
            bool on_promotion = ScriptableSingleton<GameConfigurator>.Instance.OfferProducts.Any(x => x.Value.ProductIDs.Any(y => y == lot.ProductID));
            var model = new UI_ModelLotOptionRealPrice(lot,on_promotion);
            lotsDetails.Add(lot.ProductID, model);
            model.PriceListReal.RealPrice.WhenPriceReadyEvent += OnRealPriceReceived;
            // Example: three Add calls leave the counter at 3, so the lot becomes ready only after
            // the third price callback.
            requestCounter++;
            return model;
        }


        #endregion

        #region Event Subscribers

        private void OnRealPriceReceived(UI_ModelPrice realPrice)
        {
            // Unsubscribing first means each price lowers the counter only once.
            realPrice.WhenPriceReadyEvent -= OnRealPriceReceived;
            requestCounter--;

            if (requestCounter <= 0)
                OnAllDataReceived();
        }

        /// <summary>
        /// Data ready
        /// </summary>
        private void OnAllDataReceived()
        {
            isReady = true;
            // isReady must be set first, because UpdateActualLots returns at once while it is
            // false.
            UpdateActualLots();
        }

        #endregion

        #region IDynamicPricing

        public override void UpdateActualLots()
        {
            #region RELEASE
            if (!isReady) return;
            // All 96 bits set with scale 0 give decimal.MaxValue, so the first available priced
            // option always becomes the minimum.
            var minRealPrice = new decimal(-1, -1, -1, false, 0);
            UI_ModelLotOptionRealPrice baselot = null;
            // Starts at -1, so any price of zero or more beats it on the first comparison.
            var maxRealPrice = new decimal(-1);
            UI_ModelLotOptionRealPrice defaultLot = null;
            foreach (var lot in lotsDetails)
            {
                if (!lot.Value.IsAvailable) continue;
                if (lot.Value.PriceListReal!=null)
                {
                    if (lot.Value.PriceListReal.RealPrice.ProductData.localizedPrice < minRealPrice)
                    {
                        minRealPrice = lot.Value.PriceListReal.RealPrice.ProductData.localizedPrice;
                        baselot = lot.Value;
                    }
                    if (lot.Value.PriceListReal.RealPrice.ProductData.localizedPrice > maxRealPrice)
                    {
                        maxRealPrice = lot.Value.PriceListReal.RealPrice.ProductData.localizedPrice;
                        defaultLot = lot.Value;
                    }
                }
            }
            
            // With no available priced option, the first entry the dictionary enumerates is used
            // whether it is available or not; First throws if nothing was ever added.
            if (baselot == null)
                baselot = lotsDetails.First().Value;
           
            if (defaultLot == null)
                defaultLot = baselot;

            // Example: prices 0.99 and 4.99 give actual 0.99 and base 4.99; with one priced option
            // both refer to it.
            BaseLotDetails = defaultLot;
            ActualLotDetails = baselot;
            #endregion
        }

        public override RequestLoanBase CreatePurchaseRequest()
        {
            // Uses the actual option's ProductID, which is empty if no option has been chosen.
            return Requester.Add<R_PurchaseRealPrice>(ProductID);
        }

        #endregion
    }
}
