/*
 * Drives the button under the shown fish that either selects it or, for a locked fish, offers to
 * buy it. The screen pushes a state through UpdateState, and UpdateView maps it to one layer of
 * the layered element. In the NotAvailable state it also checks the blob's lot for a single large
 * token price to choose a token-specific layout. MountModel binds the lot to the embedded buy
 * button with an operation from the shared mediator, and subscribes to the lot's option changes so
 * the view is redrawn once prices arrive. Clear removes that binding and runs before every remount
 * and on despawn.
 */
using System;
using UI.Common;
using UnityEngine;
using UI.Model.Prices;
using UI.Model.Blobs;
using UI.Model.Lots;
using Fish2.UI.Lobby.Common.Buttons.Currency;
using Fish2.UI.Common.Utils;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Widgets;

namespace Fish2.UI.Lobby.Me.Elements
{
    public class UI_FishSelectorButton : global::Fish2.UI.Common.UI_LayeredElement, IUI_OperationDetails
    {
        [SerializeField]
        private UIButton button;
        [SerializeField]
        private UI_BuyButton buyButton;
        [SerializeField]
        private UI_CostsGroup costsGroup;
        [SerializeField]
        private UI_Advice tokenAdvice;

        private UI_ModelBlob currentModel;

        /// <summary>
        /// Exclusive lower bound on the single price's exact amount, so a price of exactly 100 does
        /// not count as special.
        /// </summary>
        private const int cSpecialLotAmountBound = 100;

        private UI_BuyOperationData buyOperationData;
        private const string cBuyOperationUID = "blob_buy_operation_{0}";

        /// <summary>
        /// Layer indices: one layer per state, in the order of eFishSelectorButtonState, then the
        /// locked layout with a token price.
        /// </summary>
        private enum eViewStates { Open, Selected, NotAvailable, SpecialNotAvailable }

        public UIButton Button
        {
            get
            {
                return button;
            }
        }

        public eFishSelectorButtonState CurrentState { get; private set; }

        protected override void Validate()
        {
            base.Validate();
        }

        protected override void InitialPrepare()
        {
            base.InitialPrepare();
        }

        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();
        }

        protected override void ResetAfterSpawn()
        {
            base.ResetAfterSpawn();

            // A freshly spawned button has no model, so IsSpecialBlob returns null here and the
            // plain NotAvailable layer is shown.
            UpdateStateImpl(eFishSelectorButtonState.NotAvailable);
        }

        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();

            Clear();
        }

        public void UpdateState(eFishSelectorButtonState state)
        {
            UpdateStateImpl(state);
        }

        private void Clear()
        {
            buyOperationData = null;

            if (currentModel != null)
            {
                // Unsubscribing before dropping the reference stops the previous blob's price
                // changes from redrawing this button once it shows another fish.
                currentModel.Lot.WhenActualLotOptionChangedEvent -= OnPriceReady;
                currentModel = null;
            }
        }

        /// <summary>
        /// Returns the lot's only price as a token price when the lot is ready, has exactly one
        /// price, and that price's exact amount exceeds cSpecialLotAmountBound. For example, a
        /// single price of 150 gives its token model. Two prices, one price of 100, or a single
        /// price that is not a UI_ModelPriceToken all give null.
        /// </summary>
        private UI_ModelPriceToken IsSpecialBlob()
        {
            // Check is specail fish, brought for tokens.
            if (currentModel == null || !currentModel.Lot.IsReady)
            {
                return null;
            }

            if (currentModel.Lot.PriceList.Prices.Count == 1 && currentModel.Lot.PriceList.Prices[0].AmountExact > cSpecialLotAmountBound)
            {
                return currentModel.Lot.PriceList.Prices[0] as UI_ModelPriceToken;
            }
            else
            {
                return null;
            }
        }

        public void MountModel(UI_ModelBlob blobModel)
        {
            Clear();

            currentModel = blobModel;

            // The key embeds the blob type, so BlobTypeID 7 gives "blob_buy_operation_7"; the
            // request factory is the lot's own CreatePurchaseRequest.
            buyOperationData = UI_BuyOperationsMediator.Instance.GetBuyOperationData(string.Format(cBuyOperationUID, currentModel.BlobTypeID), "c_btn_buy_fish",
                blobModel.Lot.CreatePurchaseRequest);

            // This button is passed as the IUI_OperationDetails for the operation, which is what
            // CreateOperationDetailsData below serves.
            buyButton.MountModel(blobModel.Lot, this, buyOperationData);

            // MountModel does not redraw by itself; the view follows the next UpdateState call or
            // a lot option change.
            blobModel.Lot.WhenActualLotOptionChangedEvent += OnPriceReady;
        }

        private void UpdateStateImpl(eFishSelectorButtonState state)
        {
            CurrentState = state;
            UpdateView();
        }

        private void UpdateView()
        {
            switch (CurrentState)
            {
                case eFishSelectorButtonState.Available:
                    TurnExcept(false, (int)eViewStates.Open);
                    Button.isEnabled = true;
                    break;
                case eFishSelectorButtonState.NotAvailable:
                    UI_ModelPriceToken model = IsSpecialBlob();
                    // The token layout is used only for a special blob whose buy button is not in
                    // EnoughMoney. In every other case, including while the lot is not ready, the
                    // ordinary locked layer is shown.
                    if (model != null && buyButton.CurrentState != eBuyButtonState.EnoughMoney)
                    {
                        TurnExcept(false, (int)eViewStates.SpecialNotAvailable);
                        costsGroup.MountModel(currentModel.Lot.PriceList);

                        tokenAdvice.SetAdvice(model.StaticData.UiData.UiDescription + "_FISH");
                    }
                    else
                    {
                        TurnExcept(false, (int)eViewStates.NotAvailable);
                    }
                    break;
                case eFishSelectorButtonState.Selected:
                    TurnExcept(false, (int)eViewStates.Selected);
                    break;
                // Undefined leaves the layers as they are; a state without a case throws.
                case eFishSelectorButtonState.Undefined:
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// This is how a NotAvailable button reaches the token layout: IsSpecialBlob returns null
        /// until the lot is ready.
        /// </summary>
        private void OnPriceReady(UI_ModelLot lot, UI_ModelLotOption option)
        {
            UpdateView();
        }

        /// <summary>
        /// Needs a mounted model, because the product text and the small icon both come from the
        /// current blob.
        /// </summary>
        UI_OperationDetailsData IUI_OperationDetails.CreateOperationDetailsData()
        {
            return new UI_OperationDetailsData(Language.Get("SHOP_OPERATION_NAME"), string.Format(Language.Get("ME_BUY_FISH_OPERATION_NAME"), Language.Get(currentModel.UiData.UiName)), UI_GlobalData.SpriteName(currentModel.UiData.UiIcon, Fish2.UI.Common.Style.eStyleSize.Small));
        }
    }
}
