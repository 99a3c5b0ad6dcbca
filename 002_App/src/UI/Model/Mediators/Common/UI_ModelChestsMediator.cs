/*
 * Raises OnChestAvailableEvent whenever an inventory chest's count changes and the chest then
 * holds at least one, including decreases that leave some. The subscriptions cover the chests
 * present at OnStaticDataReady, and Dispose removes them from the chests present at that time.
 */
using System;
using UI.Model.Inventory;

namespace UI.Model.Mediators.Common
{
    public class UI_ModelChestsMediator : IDisposable
    {
        public UI_ModelChestsMediator()
        {
           
        }

        #region Events

        public event Action<UI_ModelInvItem> OnChestAvailableEvent;

        #endregion

        public void OnStaticDataReady()
        {
            foreach (var chest in UI_Model.Account.Inventory.Chests.Values)
            {
                chest.OnCountChangeEvent += OnChestCountChanged;
            }
        }

        private void OnChestCountChanged(UI_ModelInvItem model, int prevCount)
        {
            if (model.Amount > 0 && OnChestAvailableEvent != null)
                OnChestAvailableEvent.Invoke(model);
        }

        public void Dispose()
        {
            foreach (var chest in UI_Model.Account.Inventory.Chests.Values)
            {
                chest.OnCountChangeEvent -= OnChestCountChanged;
            }
        }
    }
}
