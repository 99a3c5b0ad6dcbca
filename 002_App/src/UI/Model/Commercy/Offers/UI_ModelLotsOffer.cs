/*
 * Builds UI offer models from configured offer types and keeps a priority-sorted list of the best
 * offers for shop display. Once static data is ready, one lots offer is created per configured
 * offer product, and handlers are hooked on each lot and each blob. Player data updates then set
 * end times and active flags through the container update strategy. Any offer-lot option change or
 * blob availability change rebuilds the sorted list and raises the change event, and Dispose
 * removes the same handlers.
 */
using ConfigOfferTypes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UI.Model.Blobs;
using UI.Model.Common;
using UI.Model.Lots;

namespace UI.Model.Commercy.Offers
{
    public class UI_ModelLotsOffer
    {
        /// <summary>
        /// Keeps only product IDs that resolve to an offer lot option; a lot matched by several
        /// options is stored once while each option is kept, so options can outnumber lots.
        /// </summary>
        public UI_ModelLotsOffer(OfferType offerType)
        {
            StaticData = offerType;
            UI_ModelLot lot = null;
            UI_ModelLotOption option = null;
            foreach(string id in offerType.ProductIDs)
            {
                if(UI_Model.Lots.FindLotOption(id, out lot, out option) == true && option.IsOfferLot == true)
                {
                    if(lots.Contains(lot) == false)
                    {
                        lots.Add(lot);
                    }
                    lotOptions.Add(option);
                }
            }
        }

        public OfferType StaticData { get; private set; }
        public ReadOnlyCollection<UI_ModelLot> Lots => lots.AsReadOnly();
        public bool IsActive
        {
            get => isActive;
            set
            {
                // Setting the current value does nothing; a real change pushes the flag, end time
                // and show duration to every option before each lot refreshes its actual option.
                if(value == this.isActive)
                {
                    return;
                }
                this.isActive = value;
                lotOptions.ForEach(x => x.UpdateAvailable(isActive, endTime, StaticData.UiShowDuration));
                lots.ForEach(x => x.UpdateActualLots());
            }
        }
        public void UpdateData(PData.OfferEntry pdataElement)
        {
            // End time is the entry's last update plus the configured show period, cast to int,
            // e.g. LastUpdate 1000 and ShowPeriod 600 give 1600.
            int newEndTime = (int)(pdataElement.LastUpdate + StaticData.ShowPeriod);
            bool endTimeChanged = newEndTime != endTime;
            endTime = newEndTime;
            // An already active offer would make the IsActive setter return early, so a changed
            // end time is pushed here directly; for an inactive offer, setting IsActive to true
            // does the push.
            if(isActive == true && endTimeChanged == true)
            {
                lotOptions.ForEach(x => x.UpdateAvailable(isActive, endTime, StaticData.UiShowDuration));
                lots.ForEach(x => x.UpdateActualLots());
            }
            IsActive = true;
        }
        
        private List<UI_ModelLotOption> lotOptions = new List<UI_ModelLotOption>();
        private List<UI_ModelLot> lots = new List<UI_ModelLot>();
        private int endTime = 0;
        private bool isActive = false;
    }

    public class UI_ModelOffers : IUI_ModelUpdate, IDisposable
    {
        public UI_ModelOffers()
        {
            IsFirstPaymentDone = new global::Common.ValueChangedContainer<bool>();
        }

        public global::Common.ValueChangedContainer<bool> IsFirstPaymentDone { get; private set; }

        public event Action<List<GameShop.UI_ModelGameShopLot>> OnBestOffersChangedEvent;
        /// <summary>
        /// Subscribing invokes the handler at once with the current list, so late subscribers get
        /// the present state; the argument is the internal list instance itself.
        /// </summary>
        public event Action<List<GameShop.UI_ModelGameShopLot>> WhenBestOffersChangedEvent
        {
            add
            {
                OnBestOffersChangedEvent += value;
                value(sortedOffers);
            }
            remove
            {
                OnBestOffersChangedEvent -= value;
            }
        }

        public void OnStaticDataReady(params object[] args)
        {
            // Handlers added here are removed in Dispose, which walks the same offers and blobs.
            foreach (KeyValuePair<uint, OfferType> offer in ScriptableSingleton<App.Game.GameConfigurator>.Instance.OfferProducts)
            {
                lotsOffers.Add(offer.Key, new UI_ModelLotsOffer(offer.Value));
            }
            foreach (UI_ModelLotsOffer offer in lotsOffers)
            {
                foreach (UI_ModelLot lot in offer.Lots)
                {
                    lot.WhenActualLotOptionChangedEvent += OnLotOptionChanged;
                }
            }
            foreach(UI_ModelBlob blob in UI_Model.Blobs.Blobs.Values)
            {
                blob.OnAvailableChangedEvent += OnBlobAvailableChanged;
            }
        }

        public void UpdateData(PData.PData pdata)
        {
            // Without an offers section nothing changes, not even the first-payment flag.
            if(pdata.Offers == null)
            {
                return;
            }
            IsFirstPaymentDone.Value = pdata.Offers.FirstPaymentDone;
            // The strategy keys entries by OfferTypeID and calls UpdateData on each matched offer,
            // which also activates it; each value reported in EventedDeletedValues afterwards is
            // deactivated.
            lotsOffers.UpdateData(pdata, pdata.Offers.ActiveOffers, cLotsOfferUpdateStrategy);
            foreach(UI_ModelLotsOffer deleted in lotsOffers.EventedDeletedValues)
            {
                deleted.IsActive = false;
            }
        }

        private void UpdateBestOffer()
        {
            sortedOffers.Clear();
            foreach (UI_ModelLotsOffer offers in lotsOffers.Values)
            {
                foreach(UI_ModelLot lot in offers.Lots)
                {
                    // A lot counts only if it is ready, its actual option is an available offer
                    // lot, and its rewards are not already owned.
                    if(lot.IsReady == false
                        || lot.ActualOption.IsOfferLot == false
                        || lot.ActualOption.IsAvailable == false
                        || lot.Rewards.IsAlreadyHave() == true)
                    {
                        continue;
                    }
                    GameShop.UI_ModelGameShopLot shopLot = UI_Model.GameShop.FindShopLot(lot.LotID);
                    if(shopLot == null)
                    {
                        continue;
                    }
                    // Several offers can share a lot, so a shop lot already listed is not inserted
                    // again.
                    if(sortedOffers.Contains(shopLot) == true)
                    {
                        continue;
                    }
                    // BinarySearch with the descending comparer yields the insertion point,
                    // negative as its bitwise complement; with priorities [9,5,2], a new 7 returns
                    // ~1, giving index 1.
                    int insertIndex = sortedOffers.BinarySearch(shopLot, cSortingComparer);
                    if (insertIndex < 0)
                        insertIndex = ~insertIndex;
                    sortedOffers.Insert(insertIndex, shopLot);
                }
            }
            
            // Raised after every rebuild, even when the list content did not change.
            if(OnBestOffersChangedEvent != null)
            {
                OnBestOffersChangedEvent(sortedOffers);
            }
        }

        private void OnLotOptionChanged(UI_ModelLot lot, UI_ModelLotOption lotOption)
        {
            // Only offer-lot options can enter the list, so other option changes skip the rebuild.
            if(lotOption.IsOfferLot == false)
            {
                return;
            }
            UpdateBestOffer();
        }

        public void Dispose()
        {
            foreach (UI_ModelBlob blob in UI_Model.Blobs.Blobs.Values)
            {
                blob.OnAvailableChangedEvent -= OnBlobAvailableChanged;
            }
            foreach (UI_ModelLotsOffer offer in lotsOffers)
            {
                foreach (UI_ModelLot lot in offer.Lots)
                {
                    lot.WhenActualLotOptionChangedEvent -= OnLotOptionChanged;
                }
            }
        }

        private void OnBlobAvailableChanged(UI_ModelBlob blob, bool isAvailable)
        {
            // Any blob change triggers a full rebuild, whichever blob it was.
            UpdateBestOffer();
        }

        private static UI_ModelOfferLotsUpdateStrategy cLotsOfferUpdateStrategy = new UI_ModelOfferLotsUpdateStrategy();
        private static OffersSortingComparer cSortingComparer = new OffersSortingComparer();
        internal class OffersSortingComparer : IComparer<GameShop.UI_ModelGameShopLot>
        {
            public int Compare(GameShop.UI_ModelGameShopLot x, GameShop.UI_ModelGameShopLot y)
            {
                // Arguments are reversed so that higher UiPriority sorts first.
                return y.UiData.UiPriority.CompareTo(x.UiData.UiPriority);
            }
        }

        private UI_ModelContainer<uint, UI_ModelLotsOffer> lotsOffers = new UI_ModelContainer<uint, UI_ModelLotsOffer>();
        private System.Collections.Generic.List<GameShop.UI_ModelGameShopLot> sortedOffers = new System.Collections.Generic.List<GameShop.UI_ModelGameShopLot>();
    }

    public class UI_ModelOfferLotsUpdateStrategy :
        IModelContainerCheckModifyStrategy<uint, UI_ModelLotsOffer, PData.OfferEntry>,
        IModelContainerUpdateStrategy<uint, UI_ModelLotsOffer, PData.OfferEntry>
    {
        public uint GetContainerKey(PData.OfferEntry pdataElement)
        {
            return pdataElement.OfferTypeID;
        }

        public void UpdateContainerElement(UI_ModelLotsOffer value, PData.PData pdata, PData.OfferEntry pdataElement)
        {
            value.UpdateData(pdataElement);
        }

        public bool CanRemove(uint key, UI_ModelLotsOffer value)
        {
            // Lets the container remove any offer without a per-offer check.
            return true;
        }
    }
}
