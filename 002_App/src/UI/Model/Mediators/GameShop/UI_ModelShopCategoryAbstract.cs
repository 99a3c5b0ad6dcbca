/*
 * Base for game-shop categories. Each category knows its type and exposes an observable counter,
 * shown on the category button, of actions the player has not resolved. Subclasses fill the
 * counter from subscriptions made in OnStaticDataReady and remove those subscriptions in Dispose.
 */
using System;
using UI.Model.Blobs;
using UI.Model.Inventory;
using UI.Model.Mediators.Common;
using UI.Model.Mediators.Rpg;
using UI.Model.Rewards;

namespace UI.Model.Mediators.GameShop
{
    public abstract class UI_ModelShopCategoryAbstract : IDisposable
    {
        public UI_ModelShopCategoryAbstract(ConfigUiTypes.GameShopCategoryType categoryType)
        {
            CategoryType = categoryType;
            CountNotResolvedActions = new global::Common.ValueChangedContainer<int, UI_ModelShopCategoryAbstract>(this);
        }

        public ConfigUiTypes.GameShopCategoryType CategoryType { get; private set; }

        /// <summary>
        /// Counter to show on the button.
        /// </summary>
        public global::Common.ValueChangedContainer<int, UI_ModelShopCategoryAbstract> CountNotResolvedActions { get; protected set; }

        public abstract void OnStaticDataReady();

        public abstract void Dispose();
    }
}
