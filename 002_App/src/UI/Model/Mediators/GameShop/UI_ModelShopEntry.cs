/*
 * Holds one row of a shop category, backed by a game-shop lot, an inventory item or both, and lets
 * views follow its state. Entries start active. Changing IsActive or the links raises nothing, so
 * owners call RiseShangeStateEvent afterwards.
 */
using System;
using UI.Model.GameShop;
using UI.Model.Inventory;
using UI.Model.Lots;

namespace UI.Model.Mediators.GameShop
{
    public class UI_ModelShopEntry : IDisposable
    {
        public UI_ModelShopEntry()
        {
            IsActive = true;
        }

        /// <summary>
        /// Access to GameShopModel data.
        /// </summary>
        public UI_ModelGameShopLot ShopLot { get; set; }

        /// <summary>
        /// Direct access to inventory item.
        /// </summary>
        public Inventory.UI_ModelInvItem Inv { get; set; }

        public Lots.UI_ModelLot Lot { get; set; }

        public bool IsActive { get; set; }
        public event Action<UI_ModelShopEntry> OnStateChangedEvent;

        public event Action<UI_ModelShopEntry> WhenStateChangedEvent
        {
            // New subscribers are invoked at once with this entry, so they can render its current
            // state.
            add { OnStateChangedEvent += value; value(this); }
            remove { OnStateChangedEvent -= value; }
        }

        public void RiseShangeStateEvent()
        {
            if (OnStateChangedEvent != null) OnStateChangedEvent.Invoke(this);
        }

        public void Dispose()
        {
        }

        public override string ToString()
        {
            return string.Format("ShopLot {0}\nInv {1}\nLot {2}\nIsActive {3}", ShopLot, Inv, Lot, IsActive);
        }
    }

}
