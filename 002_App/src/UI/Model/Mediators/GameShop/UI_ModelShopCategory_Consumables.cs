/*
 * Extends the general shop category so that the Consumable category also lists every inventory
 * chest as an entry without a shop lot. Such an entry is shown only when the player holds the
 * chest and no shop-lot entry already covers the same inventory item.
 */
using System.Linq;
using UI.Model.Blobs;
using UI.Model.Inventory;
using UI.Model.Rewards;
using Common;



namespace UI.Model.Mediators.GameShop
{
    public class UI_ModelShopCategory_Consumables : UI_ModelShopCategory_General
    {
        public UI_ModelShopCategory_Consumables(ConfigUiTypes.GameShopCategoryType categoryType) : base(categoryType)
        {
        }

        public override void OnStaticDataReady()
        {
            base.OnStaticDataReady();

            if (CategoryType == ConfigUiTypes.GameShopCategoryType.Consumable)
            {
                foreach (var chests in UI_Model.Account.Inventory.Chests.Values)
                {
                    var modelEntry = new UI_ModelShopEntry();
                    shopEntries.Add(modelEntry);
                    modelEntry.Inv = chests;

                    chests.WhenCountChangeEvent += OnInvItemCountChanged;
                }
            }
        }

        /// <summary>
        /// The base call refreshes shop-lot entries and the counter first; the loop then toggles
        /// only the inventory-only entries for this item. Example: a chest with Amount 2 is active
        /// unless a shop-lot entry shares it; at Amount 0 it is hidden.
        /// </summary>
        protected override void OnInvItemCountChanged(UI_ModelInvItem model, int prevCount)
        {
            base.OnInvItemCountChanged(model, prevCount);
            var shopLotExist = shopEntries.Any(x => x.ShopLot != null && x.Inv == model); //if shoplot exist do nothing
            foreach (var entry in shopEntries)
            {
                if (entry.Inv == model && entry.ShopLot == null)
                {
                    if (shopLotExist || model.Amount <= 0)
                        entry.IsActive = false;
                    else
                        entry.IsActive = true;
                    entry.RiseShangeStateEvent();
                }
            }
        }

        public override void Dispose()
        {
            foreach (var shopEntry in shopEntries)
            {
                if (shopEntry.Inv != null)
                {
                    // Covers every entry that has an inventory item, including the items the base
                    // class subscribed in OnLotReady.
                    shopEntry.Inv.WhenCountChangeEvent -= OnInvItemCountChanged;
                }
            }
            base.Dispose();
        }
    }
}
