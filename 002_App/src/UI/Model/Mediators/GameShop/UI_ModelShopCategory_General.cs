/*
 * Builds one shop entry per game-shop lot in this category and keeps each entry's active state and
 * the category's unresolved-action counter current. Lot option changes decide availability and
 * attach the entry to the lot's stockable inventory item. Inventory count changes re-notify
 * entries and recount. Changes to score or silver multipliers, the no-ads state or any blob's
 * availability recheck whether a lot's rewards are already owned, which can only deactivate an
 * entry. Dispose removes the lot, stats, ads and blob subscriptions.
 */
using System.Collections.Generic;
using UI.Model.Blobs;
using UI.Model.Rewards;
using UI.Model.Mediators.Common;
using System.Collections.ObjectModel;
using UI.Model.Inventory;
using UI.Model.Lots;

namespace UI.Model.Mediators.GameShop
{
    public class UI_ModelShopCategory_General : UI_ModelShopCategoryAbstract
    {
        public UI_ModelShopCategory_General(ConfigUiTypes.GameShopCategoryType categoryType) : base(categoryType)
        {

        }
        protected List<UI_ModelShopEntry> shopEntries = new List<UI_ModelShopEntry>();
        /// <summary>
        /// Read-only wrapper over the live list: callers see later additions but cannot add or
        /// remove entries.
        /// </summary>
        public ReadOnlyCollection<UI_ModelShopEntry> ShopEntries { get { return shopEntries.AsReadOnly(); } }

        public override void OnStaticDataReady()
        {
            foreach (var shoplot in UI_Model.GameShop.Lots)
            {
                if (shoplot.UiData.UiCategoryType != CategoryType) continue;

                var modelEntry = new UI_ModelShopEntry();
                shopEntries.Add(modelEntry);
                modelEntry.ShopLot = shoplot;

                // For a real-price lot that is already ready, this subscription calls OnLotReady
                // at once.
                shoplot.Lot.WhenActualLotOptionChangedEvent += OnLotReady;                
            }

            UI_Model.Account.Stats.OnScoreMultiplierChangedEvent += OnMultiplayerScoreChanged;
            UI_Model.Account.Stats.OnSilverMultiplierChangedEvent += OnMultiplayerSilverChanged;

            UI_Model.Ads.WhenDisabledChangedEvent += OnNoAdsStatusChanged;

            foreach (var blob in UI_Model.Blobs.Blobs.Values)
            {
                blob.OnAvailableChangedEvent += OnBlobAvailableChanged;
            }
        }  

        private void OnLotReady(UI_ModelLot lot, UI_ModelLotOption lotOption)
        {
            foreach (var shopEntry in shopEntries)
            {
                // Several entries can share one lot, and each is updated.
                if (shopEntry.ShopLot != null && shopEntry.ShopLot.Lot == lot)
                {
                    if(lotOption.IsAvailable)
                    {
                        
                        // Lot is set only for an available option; UpdateLotHavingStatus skips
                        // entries whose Lot is still null.
                        shopEntry.Lot = lot;
                        var stockableReward = lot.Rewards.GetStockable();
                        if (stockableReward != null)
                        {
                            // The previous item is unsubscribed before switching, so repeated
                            // option changes never stack handlers on one item.
                            if (shopEntry.Inv!=null)
                            {
                                shopEntry.Inv.WhenCountChangeEvent -= OnInvItemCountChanged;
                            }
                            shopEntry.Inv = stockableReward.InvItem;
                            if (shopEntry.Inv != null)
                            {
                                shopEntry.Inv.WhenCountChangeEvent += OnInvItemCountChanged;
                            }
                        }

                    }

                    // Set even for unavailable options: an entry is active only if the option is
                    // available and its rewards are not already owned.
                    shopEntry.IsActive = lotOption.IsAvailable && !lot.Rewards.IsAlreadyHave();
                    shopEntry.RiseShangeStateEvent();
                }
            }
            // Inventory-only entries holding this lot's activable reward item are shown only while
            // the lot option is unavailable, so the item appears in place of the lot, not beside
            // it.
            var stockableReward2 = lot.Rewards.GetAnyActivable();
            if (stockableReward2 != null)
            {
                foreach (var shopEntry in shopEntries)
                {
                    if (shopEntry.ShopLot == null &&  shopEntry.Inv == stockableReward2.InvItem)
                    {
                        shopEntry.IsActive = !lotOption.IsAvailable;
                        shopEntry.RiseShangeStateEvent();
                    }
                }
            }


            UpdateActivableCount();
        }

        protected virtual void OnInvItemCountChanged(UI_ModelInvItem model, int prevCount)
        {
            foreach (var shopEntry in shopEntries)
            {
                if (shopEntry.ShopLot != null && shopEntry.Inv == model)
                {
                    shopEntry.RiseShangeStateEvent();
                }
            }
            UpdateActivableCount();
        }

        /// <summary>
        /// Sums item amounts over active entries. An inventory-only entry counts its own item, and
        /// a shop-lot entry with a ready lot counts its activable reward's item; other entries add
        /// nothing. Example: an active chest entry with Amount 2 plus a ready lot whose activable
        /// item has Amount 3 gives 5.
        /// </summary>
        private void UpdateActivableCount()
        {
            var value = 0;
            foreach (var shopEntry in shopEntries)
            {
                if (!shopEntry.IsActive)
                    continue;

                UI_ModelInvItem invItem = null;

                if (shopEntry.ShopLot == null && shopEntry.Inv != null)
                {
                    invItem = shopEntry.Inv;
                }
                
                if (shopEntry.ShopLot != null && shopEntry.ShopLot.Lot.IsReady)
                {
                    var reward = shopEntry.ShopLot.Rewards.GetAnyActivable();
                    if (reward != null)
                        invItem = reward.InvItem;
                }

                if (invItem != null)
                {
                    value += invItem.Amount;
                }

            }
            CountNotResolvedActions.Value = value;
        }
     
        /// <summary>
        /// These four handlers ignore their argument and recheck every entry.
        /// </summary>
        private void OnMultiplayerSilverChanged(float multiplayer)
        {
            foreach (var shopLot in shopEntries)
            {
                UpdateLotHavingStatus(shopLot);
            }
        }

        private void OnMultiplayerScoreChanged(float multiplayer)
        {
            foreach (var shopLot in shopEntries)
            {
                UpdateLotHavingStatus(shopLot);
            }
        }

        private void OnBlobAvailableChanged(UI_ModelBlob blob, bool isAvailable)
        {
            foreach (var shopLot in shopEntries)
            {
                UpdateLotHavingStatus(shopLot);
            }
        }

        private void OnNoAdsStatusChanged(bool isDisabled)
        {
            foreach (var shopLot in shopEntries)
            {
                UpdateLotHavingStatus(shopLot);
            }
        }

        private void UpdateLotHavingStatus(UI_ModelShopEntry shopEntry)
        {
            // Skips entries never marked available, and inventory-only entries.
            if (shopEntry.Lot == null) return;

            // This only deactivates; only OnLotReady sets an entry active again. The counter is
            // not recomputed here.
            if (shopEntry.Lot.Rewards.IsAlreadyHave())
            {
                shopEntry.IsActive = false;
                shopEntry.RiseShangeStateEvent();
            }

        }

        public override void Dispose()
        {
            UI_Model.Account.Stats.OnScoreMultiplierChangedEvent -= OnMultiplayerScoreChanged;
            UI_Model.Account.Stats.OnSilverMultiplierChangedEvent -= OnMultiplayerSilverChanged;

            UI_Model.Ads.WhenDisabledChangedEvent -= OnNoAdsStatusChanged;

            foreach (var blob in UI_Model.Blobs.Blobs.Values)
            {
                blob.OnAvailableChangedEvent -= OnBlobAvailableChanged;
            }

            foreach (var shopEntry in shopEntries)
            {
                if (shopEntry.ShopLot != null)
                {
                    shopEntry.ShopLot.Lot.WhenActualLotOptionChangedEvent -= OnLotReady;
                }
               shopEntry.Dispose();
            }
        }

    }
}
