/*
 * Shows the silver and gold wallet balances and a button for adding silver. During preparation it
 * subscribes to the model-ready event. When the model reports ready, it unsubscribes, mounts each
 * currency from the account wallet and only then wires the add button.
 */
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Common;
using UI.Model;
using UnityEngine;

namespace Fish2.UI.Lobby.Overlay
{
    public class UI_OverlayWidget : global::UI.Common.UI_Behaviour
    {
        [SerializeField] private UI_WalletCurrency silver;
        [SerializeField] private UIButton silverAddBtn;

        [SerializeField] private UI_WalletCurrency gold;

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            UI_Model.WhenModelInitedEvent += OnModelReady;

        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();

            EventDelegate.Remove(silverAddBtn.onClick, OnSilvetBtnClick);
        }

        private void OnModelReady()
        {
            // Unsubscribes first, so the mounting below runs at most once per subscription.
            UI_Model.WhenModelInitedEvent -= OnModelReady;

            silver.MountModel(UI_Model.Account.Wallet.GetCurrency("__SILVER__"));

            gold.MountModel(UI_Model.Account.Wallet.GetCurrency("__GOLD__"));


            // The button is hooked only after the model is ready, so clicks before that reach no
            // handler here.
            EventDelegate.Add(silverAddBtn.onClick, OnSilvetBtnClick);
        }

        private void OnSilvetBtnClick()
        {
            // Opens the shop screen at its exchange category.
            UI_TagTree.Open(UI_Tag.ScreenShop, true, ConfigUiTypes.GameShopCategoryType.Exchange);
        }
    }
}
