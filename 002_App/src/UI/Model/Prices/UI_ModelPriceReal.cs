/*
 * Represents a real-money price whose store metadata arrives asynchronously. Construction
 * immediately queues a product price request. On success the metadata is stored, visual data is
 * built with the ISO currency code as its name, the request is cleared so IsReady turns true, and
 * the ready event fires. A listener added after that point is called at once from the add
 * accessor, so it learns of readiness whenever it subscribes. Gold conversion and exchange
 * requests throw NotSupportedException.
 */
using UnityEngine;

using System;
using UnityEngine.Purchasing;

namespace UI.Model.Prices{
    /// <summary>
    /// Real money deal
    /// </summary>
    public class UI_ModelPriceReal : UI_ModelPrice
    {
        public UI_ModelPriceReal (string productId)
        {
            ProductId = productId;
            StartRequest ();
        }

        /// <summary>
        /// A null currency id means the list Add methods merge this entry only with another entry
        /// that also reports null.
        /// </summary>
        public override string CurrencyId { get { return null; }}
        public override UI.Model.Common.UI_ModelVisualData VisualData { get { return uiData; } }    

        public string ProductId { get; private set; }
        /// <summary>
        /// Ready once the request reference is cleared; after a failed request the reference stays
        /// set, so IsReady stays false.
        /// </summary>
        public override bool IsReady { get { return activeRequest == null; } }
        private event Action<UI_ModelPrice> whenPriceReadyEvent;
        public override event Action<UI_ModelPrice> WhenPriceReadyEvent 
        {
            add
            {
                whenPriceReadyEvent += value;
                if(IsReady && value != null)
                {
                    value(this);
                }
            }
            remove
            {
                whenPriceReadyEvent -= value;
            }
        }

        public  ProductMetadata ProductData { get; private set; }
        public override int Amount { get { throw new NotSupportedException(); } }
        /// <summary>
        /// Reads the store's localized price, so it depends on ProductData, which is assigned only
        /// when the request succeeds.
        /// </summary>
        public override decimal AmountExact { get { return ProductData.localizedPrice; } }

        private void OnRequestComplete (App.Game.Requesting.Requests.IRequest request, App.Game.Requesting.Requests.eRequestResult result)
        {
            if (result == App.Game.Requesting.Requests.eRequestResult.Success)
            {
                ProductData = activeRequest.ProductData;
                uiData = new UI.Model.Common.UI_ModelVisualData(new ConfigUiTypes.CommonUiData { UiName = ProductData.isoCurrencyCode}, cGlobalVisualData); 
                // Cleared before the event is raised, so handlers already see IsReady as true.
                ClearActiveRequest ();
                if(whenPriceReadyEvent != null)
                {
                    whenPriceReadyEvent(this);
                }
            }
            else
            {
                Debug.LogWarning (string.Format ("Failure result on request price for lot: '{0}'", ProductId));
            }
        }

        private void StartRequest ()
        {
            activeRequest = App.Game.Requesting.Requester.Add <App.Game.Requesting.Requests.R_GetProductRealPrice>(ProductId);
            activeRequest.WhenCompleteEvent += OnRequestComplete;
        }

        private void ClearActiveRequest ()
        {
            if (activeRequest != null)
            {
                activeRequest.WhenCompleteEvent -= OnRequestComplete;
                activeRequest = null;
            }           
        }

        public override int GetPriceInGold(int notEnoughAmount)
        {
            throw new NotSupportedException();
        }

        public override string GetPriceString(int notEnoughAmount)
        {
            // Formats the localized amount, a space, then the ISO code, for example 4.99 USD.
            return string.Concat(ProductData.localizedPrice, ' ', ProductData.isoCurrencyCode);
        }

        public override string GetPriceToExchangeString(int notEnoughAmount)
        {
            return GetPriceString(notEnoughAmount);
        }

        public override App.Game.Requesting.Requests.IRequest CreateExchangeRequest(int notEnoughAmount)
        {
            throw new NotSupportedException();
        }

        public override UI_ModelPrice Clone()
        {
            return new UI_ModelPriceReal(ProductId);
        }

        public override void Add(UI_ModelPrice other){}

        public static UI.Model.Common.UI_GlobalVisualData cGlobalVisualData = new UI.Model.Common.UI_GlobalVisualData (new bool[]{false,false,false}, 1, 1, -1, false);
        private UI.Model.Common.UI_ModelVisualData uiData;
        private App.Game.Requesting.Requests.R_GetProductRealPrice activeRequest;
    }
}
