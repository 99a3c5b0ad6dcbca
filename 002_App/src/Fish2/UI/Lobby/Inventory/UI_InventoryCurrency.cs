using Fish2.UI.Common.Style;
using UI.Model.Currencies;
using UnityEngine;

namespace Fish2.UI.Lobby.Inventory
{
    /// <summary>
    /// Grid entry of a currency the player holds (tokens and the like): its icon and amount; a
    /// click shows it in the category's detail panel.
    /// </summary>
    public class UI_InventoryCurrency : UI_InventoryLot
    {
        [SerializeField]
        private UISprite icon;

        [SerializeField]
        private UILabel amount;

        public UI_ModelCurrency CurrentModel { get; private set; }

        /// <summary>
        /// Currencies come first.
        /// </summary>
        public override int SortPriority
        {
            get { return 2; }
        }

        public void MountModel(UI_ModelCurrency model)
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
