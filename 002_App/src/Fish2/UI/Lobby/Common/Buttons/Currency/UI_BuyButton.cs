/*
 * Binds a pooled buy button to a lot model through MountModel. The button fills its cost slots
 * from the lot's price list and derives one of three states from lot readiness and the cost slots'
 * own states: not ready, enough money or not enough money. Each state sets the button's style, its
 * enabled flag and its visible layer. On click, real-price lots and affordable in-game lots ask
 * the operation data to create a buy request; when money is short, the button opens either a
 * gold-shop prompt or the exchange modal. A created request is attached to the button, and its
 * completion plays the buy sound. All subscriptions are dropped on remount and on despawn.
 */
using App.Game.Requesting;
using App.Game.Requesting.Requests;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Common.Style;
using Fish2.UI.Common.Utils;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Widgets;
using UI.Model;
using UI.Model.Ads;
using UI.Model.Lots;
using UI.Model.Prices;
using UnityEngine;

using System;
using System.Collections.Generic;

namespace Fish2.UI.Lobby.Common.Buttons.Currency 
{   public class UI_BuyButton : UI_RequestButton
    {
    //============================================================================================================================ 
    // COMPONENTS 
    // View component references. 
    //============================================================================================================================
        [SerializeField]
        private UIGrid currencyGrid;
        /// <summary>
        /// The slot count caps how many prices can be shown; extra prices are logged as errors and
        /// skipped.
        /// </summary>
        [SerializeField]
        private List<UI_CurrencyCost> costs;
        [SerializeField]
        private UI_DiscountWidget discountWidget;
        //--------------------------------------------------------------------------------------------------------------------
        public List<UI_CurrencyCost> Costs { get { return costs; } }

    //============================================================================================================================ 
    // FIELDS
    //============================================================================================================================ 
        private bool isNotHaveGold;
        //--------------------------------------------------------------------------------------------------------------------
        public UI_ModelLot CurrentModel { get; private set; }
        /// <summary>
        /// The state last applied by UpdateState; clicks on in-game lots use it to pick between
        /// buying and redirecting.
        /// </summary>
        public eBuyButtonState CurrentState { get; private set; }
        //--------------------------------------------------------------------------------------------------------------------
        protected IUI_OperationDetails OperationDetails { get; private set; }
        protected UI_BuyOperationData BuyOperationData { get; private set; }

        /// <summary>
        /// Size passed to the style setup in every state, together with the state's colour key.
        /// </summary>
        [SerializeField]
        private eStyleSize styleSize = eStyleSize.Medium;
    //============================================================================================================================ 
    // CALLBACKS AND EVENTS 
    //============================================================================================================================ 
        protected override void Validate()
        {
            base.Validate();
        }

        //===============================================================================================================
        // Pooling
        //===============================================================================================================
        protected override void InitialPrepare()
        {
            base.InitialPrepare();

            // Added once for the pooled object's whole lifetime and removed only in
            // ClearBeforeDestroy, not on despawn.
            EventDelegate.Add(Button.onClick, OnButtonClick);
        }

        //--------------------------------------------------------------------------------------------------------------------
        protected override void ClearBeforeDestroy()
        {
            base.ClearBeforeDestroy();
            EventDelegate.Remove(Button.onClick, OnButtonClick);
        }

        //--------------------------------------------------------------------------------------------------------------------
        protected override void ResetAfterSpawn()
        {
            base.ResetAfterSpawn();
        }

        //--------------------------------------------------------------------------------------------------------------------
        protected override void ClearBeforeDespawn()
        {
            base.ClearBeforeDespawn();

            // Cost slots and model subscriptions are released on despawn, so a reused button
            // starts unbound.
            ClearCostElementsSubscribe();
            ClearState();
        }

        //--------------------------------------------------------------------------------------------------------------------
        private void ClearState()
        {
            OperationDetails = null;

            // Each subscription is removed before its reference is dropped, so old models and
            // operation data stop calling into this button.
            if(BuyOperationData != null)
            {
                BuyOperationData.WhenBuyRequestCreatedEvent -= OnBuyRequestCreated;
                BuyOperationData = null;
            }

            if(CurrentModel != null)
            {
                CurrentModel.OnActualLotOptionChangedEvent -= OnLotReady;
                CurrentModel = null;
            }

            
        }
        //--------------------------------------------------------------------------------------------------------------------
        // ui - User Interface. 
        //--------------------------------------------------------------------------------------------------------------------
        public void MountModel(UI_ModelLot lot, IUI_OperationDetails operationDetails, UI_BuyOperationData operationData)
        {
            // Clearing first stops a remount from leaving handlers on the previous lot or adding
            // duplicate handlers.
            ClearState();

            isNotHaveGold = false;
            CurrentModel = lot;
            OperationDetails = operationDetails;
            BuyOperationData = operationData;

            // A null lot is allowed; UpdateView then shows the NotReady state.
            if (CurrentModel != null)
            {
                CurrentModel.OnActualLotOptionChangedEvent += OnLotReady;

                // A lot that is not ready yet gets its cost slots later, from OnLotReady.
                if (CurrentModel.IsReady)
                {
                    PrepareCurrenciesElements();
                }
            }

            UpdateView();

            // operationData is dereferenced here without a null check, so MountModel requires a
            // non-null value.
            operationData.WhenBuyRequestCreatedEvent += OnBuyRequestCreated;
        }

        //--------------------------------------------------------------------------------------------------------------------
        private void OnLotReady(UI_ModelLot lotModel, UI_ModelLotOption lotOption)
        {
            // Guards against a late notification arriving after ClearState has unbound the lot.
            if (CurrentModel == null)
            {
                return;
            }

            PrepareCurrenciesElements();
            UpdateView();
        }

        //--------------------------------------------------------------------------------------------------------------------
        private void PrepareCurrenciesElements()
        {
            // Removes existing handlers first, so refilling the slots never stacks a second
            // handler on a slot.
            ClearCostElementsSubscribe();

            int showIndex = 0;
            int showCostElementsCount = 0;
            foreach (UI_ModelPrice modelPrice in CurrentModel.PriceList)
            {
                // With 3 prices and 2 slots, slots 0 and 1 are shown and the third price only logs
                // an error, leaving showCostElementsCount at 2.
                if (showIndex < Costs.Count)
                {
                    Costs[showIndex].gameObject.SetActive(true);
                    Costs[showIndex].OnStateChangedEvent += OnCurrencyCostElementChangeState;
                    Costs[showIndex].MountData(modelPrice);

                    showCostElementsCount += 1;
                }
                else
                {
                    Debug.LogError(string.Format("Not have length of costs elements for lot: {0}", CurrentModel.LotID));
                }

                showIndex += 1;
            }

            // Hiding starts at the first unused slot: with 1 price and 3 slots, slots 1 and 2 are
            // deactivated.
            showIndex = showCostElementsCount;

            for(; showIndex < Costs.Count; showIndex++)
            {
                costs[showIndex].gameObject.SetActive(false);
            }

            // A free lot marks the first slot, which relies on at least one slot being configured.
            if(CurrentModel.IsFree)
            {
                costs[0].MarkAsFree();
            }

            if(currencyGrid != null)
            {
                currencyGrid.Reposition();
            }
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void ClearCostElementsSubscribe()
        {
            foreach(UI_CurrencyCost element in costs)
            {
                if(element != null)
                {
                    element.OnStateChangedEvent -= OnCurrencyCostElementChangeState;
                }
            }
        }
        //--------------------------------------------------------------------------------------------------------------------
        protected override void UpdateView()
        {
            base.UpdateView();

            // An inactive button keeps its current state and styling.
            if (this.IsActive)
            {
                if (CurrentModel == null)
                {
                    UpdateState(eBuyButtonState.NotReady);
                    return;
                }

                if (!CurrentModel.IsReady)
                {
                    UpdateState(eBuyButtonState.NotReady);
                    return;
                }

                UpdateState(IsEnoughMoney() ? eBuyButtonState.EnoughMoney : eBuyButtonState.NotEnoughMoney);
            }
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void UpdateState(eBuyButtonState buttonState)
        {
            switch (buttonState)
            {
                case eBuyButtonState.EnoughMoney:
                    {
                        // Real-price lots use the blue style; lots priced in game currency use
                        // yellow.
                        eStyleKey styleKey = CurrentModel is UI_ModelLotRealPrice ? eStyleKey.Blue : eStyleKey.Yellow;
                        UI_Styles.Instance.SetupButton(Button, styleKey, styleSize);

                        Button.isEnabled = true;

                        TurnOnOnly(0);

                        if(discountWidget != null)
                        {
                            discountWidget.SetDiscount(CurrentModel.Discount);
                        }
                    }
                    break;
                // Stays enabled so that a click can lead the player to the shop or the exchange
                // modal.
                case eBuyButtonState.NotEnoughMoney:
                    {
                        UI_Styles.Instance.SetupButton(Button, eStyleKey.Blue, styleSize);

                        Button.isEnabled = true;

                        TurnOnOnly(0);

                        if (discountWidget != null)
                        {
                            discountWidget.SetDiscount(CurrentModel.Discount);
                        }
                    }                    
                    break;
                // Unknown states fall through to the disabled look, with real-price lots in blue
                // and others in purple.
                case eBuyButtonState.NotReady:
                default:
                    {
                        eStyleKey styleKey = CurrentModel is UI_ModelLotRealPrice ? eStyleKey.Blue : eStyleKey.Purple;
                        UI_Styles.Instance.SetupButton(Button, styleKey, styleSize);

                        Button.isEnabled = false;

                        TurnOnOnly(1);
                    }                    
                    break;
            }

            CurrentState = buttonState;
        }
        //--------------------------------------------------------------------------------------------------------------------
        private bool IsEnoughMoney()
        {
            // A free lot always counts as affordable, and isNotHaveGold keeps its previous value.
            if(CurrentModel.IsFree)
            {
                return true;
            }

            bool check = true;
            isNotHaveGold = false;

            // Only active slots count, and any slot that is NotEnough fails the check. If silver
            // is short but gold is enough, the method returns false with isNotHaveGold false, and
            // the click opens the exchange modal.
            foreach(UI_CurrencyCost cost in costs)
            {
                if(!cost.gameObject.activeSelf)
                {
                    continue;
                }
                if(cost.State == eCurrencyCostState.NotEnough)
                {
                    if(cost.CurrentModel is UI_ModelPriceGold)
                    {
                        isNotHaveGold = true;
                    }

                    check = false;
                }
            }

            return check;
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void OnCurrencyCostElementChangeState(UI_CurrencyCost element)
        {
            // Each slot's state change can flip affordability, so the whole state is recomputed.
            UpdateView();
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void OnButtonClick()
        {
            // Real-price lots create the request whatever the button state is.
            UI_ModelLotRealPrice modelLotRealPrice = CurrentModel as UI_ModelLotRealPrice;
            if (modelLotRealPrice != null)
            {
                this.ProcessRealPriceOperation(modelLotRealPrice);
                // Plays the earn sound that the lot's rewards provide.
                AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play(modelLotRealPrice.Rewards.GetEarnAudioEvent());
                return;
            }

            ProcessInGamePriceOperation();
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void ProcessRealPriceOperation(UI_ModelLotRealPrice lot)
        {
            // The created request comes back through OnBuyRequestCreated, which attaches it to the
            // button.
            BuyOperationData.CreateBuyRequest();
        }
        //--------------------------------------------------------------------------------------------------------------------
        private void ProcessInGamePriceOperation()
        {
            if (CurrentState == eBuyButtonState.NotEnoughMoney)
            {
                // A gold shortfall leads to the shop prompt; shortfalls only in other currencies
                // open the exchange modal instead.
                if (isNotHaveGold == true)
                {
                    UI_TagTree.Open(UI_Tag.ModalMessageBoxOK, "COMMON_QUESTION_GOTO_SHOP_TITLE", "COMMON_QUESTION_GOTO_SHOP_DESCRIPTION", "COMMON_QUESTION_GOTO_SHOP_BTN_TEXT", (Action<bool>)this.OnGotoShopCallback);
                }
                else
                {
                    // The exchange modal receives the operation data, the lot's prices and the
                    // operation details, so it can continue the purchase.
                    UI_TagTree.Open(UI_Tag.ModalExchange, BuyOperationData, CurrentModel.PriceList, OperationDetails);
                }
            } 
            else
            {
                BuyOperationData.CreateBuyRequest();
            }
            
        }

        private void OnGotoShopCallback(bool result)
        {
            // Only a confirmed prompt opens the shop, on its gold category.
            if (result == true)
            {
                AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play("c_btn_click");
                UI_TagTree.Open(UI_Tag.ScreenShop, true, ConfigUiTypes.GameShopCategoryType.Gold);
            }
        }

        //--------------------------------------------------------------------------------------------------------------------
        private void OnBuyRequestCreated(IRequest request)
        {
            AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play(string.Empty);
            // Hands the request to the base request button, whose completion handling is
            // overridden below.
            this.SetRequest(request);
        }
        //--------------------------------------------------------------------------------------------------------------------
        protected override void OnUpdateRequestComplete(IRequest request, eRequestResult result)
        {
            base.OnUpdateRequestComplete(request, result);
           
            // A successful buy plays the lot's buy sound if it has one; any other outcome resets
            // the click sound processor.
            if (result == eRequestResult.Success && BuyOperationData.BuySoundEventId != null)
            {
                AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play(BuyOperationData.BuySoundEventId, true);
            }
            else
            {
                AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Reset();
            }
        }
    }
}
