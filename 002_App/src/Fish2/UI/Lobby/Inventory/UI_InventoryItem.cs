using Fish2.UI.Common.Style;
using UI.Model.Inventory;
using UnityEngine;

namespace Fish2.UI.Lobby.Inventory
{
    /// <summary>
    /// Grid entry of an inventory item (chest, consumable): its icon and amount; a click shows it
    /// in the category's detail panel.
    /// </summary>
    public class UI_InventoryItem : UI_InventoryLot
    {
        [SerializeField]
        private UISprite icon;

        [SerializeField]
        private UILabel amount;

        public UI_ModelInvItem CurrentModel { get; private set; }

        /// <summary>
        /// Items come after the currencies.
        /// </summary>
        public override int SortPriority
        {
            get { return 1; }
        }

        public void MountModel(UI_ModelInvItem model)
        {
            CurrentModel = model;
            icon.spriteName = model.VisualData.GetIcon(eStyleSize.Medium);
            icon.MakePixelPerfect();
            UpdateAmount(model.Amount);
        }

        public void UpdateAmount(int count)
        {
            amount.text = count.ToString();
        }

        protected override void HandleClickForCategory(UI_InventoryItemsCategory category)
        {
            base.HandleClickForCategory(category);
            category.SetCurrentWithLoanable(CurrentModel);
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();
            CurrentModel = null;
        }
    }
}
