/*
 * Shows one price line of the exchange modal and keeps it in step with the wallet. Init stores the
 * price model and fills the currency name and icon. UpdateView then works out how much of the
 * resource is missing and what that shortfall costs in gold. Each spawn subscribes to wallet
 * changes and each despawn unsubscribes, so wallet changes re-run UpdateView while the element is
 * in use. The exchange button either raises OnRequestGotoShopEvent when gold is short or creates
 * an exchange request for the missing amount and hands it to the request button.
 */
using System;

using UnityEngine;

using UI.Model;
using UI.Model.Inventory;
using UI.Model.Prices;

using App.Game.Requesting;
using App.Game.Requesting.Requests;

using Fish2.UI.Common;
using Fish2.UI.Common.Pools;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Style;

using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Buttons;

namespace Fish2.UI.Lobby.Modal.Exchange{
	public  class UI_ExchangeElement: UI_PoolableBehaviour {
		public static String PrefabName = "UI.Modal.Exchange.Element";
		/// <summary>
		/// Raised at the end of UpdateView, only when at least one of the two shortfall values has
		/// changed.
		/// </summary>
		public event Action<UI_ExchangeElement> OnChangeEnoughStatusEvent;
		public event Action<UI_ExchangeElement> OnRequestGotoShopEvent;
		public Action<UI_ExchangeElement>  OnExchangeRequest;
		/// <summary>
		/// Set to -1 at spawn to mark it as not yet computed, so the first UpdateView after spawn
		/// normally passes its early-return check.
		/// </summary>
		public int NotEnoughAmountResources {get; private set;}
		public int NotEnoughAmountGold {get; private set;}		
		public UI_ModelPrice CurrentModel {get; private set;}

		[SerializeField] private UI_LayeredElement _layers;	
		[SerializeField] private UI_SignedIconButton _button;
		[SerializeField] private UI_RequestButton requestButton;
		[SerializeField] private UILabel proportions;
		[SerializeField] private UILabel currencyName;
		[SerializeField] private UILabel costAmount;
		[SerializeField] private UISprite currencyIcon;
		[SerializeField] private UIWidgetFormator formator;
		/// <summary>
		/// Exchange request currently shown by requestButton; ClearRequest detaches its completion
		/// handler and drops it.
		/// </summary>
		IRequest exchangeRequest;

		#region internal accessors

		/// <summary>
		/// Call after spawn, since ResetAfterSpawn sets the shortfall markers that UpdateView
		/// compares against.
		/// </summary>
		public void Init(UI_ModelPrice model){
			CurrentModel = model;		
			currencyName.text = Language.Get(model.VisualData.UiData.UiName);
			currencyIcon.spriteName = model.VisualData.GetPileIcon(model.Amount,eStyleSize.Big);
			currencyIcon.MakePixelPerfect();
			if(formator != null)
				formator.Reposition();
			UpdateView();
		}
        
        //! Вызывается из EventDelegate
        public  void HandleExchangeBtn()
		{
            // The gold shortfall decides the branch. Needing 30 gold with 10 in the wallet gives
            // 20 and sends the user to the shop; 0 or the -1 marker leads to the exchange path.
            if (NotEnoughAmountGold > 0) {
                if (OnRequestGotoShopEvent != null)
                    OnRequestGotoShopEvent(this);
            } else {
                // Detach the previous request first so its completion handler cannot fire for this
                // element again.
                ClearRequest();
                // The request covers exactly the resource shortfall computed in the last
                // UpdateView.
                exchangeRequest = CurrentModel.CreateExchangeRequest(NotEnoughAmountResources);
                requestButton.SetRequest(exchangeRequest);
                AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play(string.Empty);
			    exchangeRequest.WhenCompleteEvent += OnEchangeComplete;
            }
		}
		#endregion

		#region lifecycle
        
        protected override void Validate() {
			base.Validate();
		}

		protected override void InitialPrepare() {
			base.InitialPrepare(); 
			EventDelegate.Add(requestButton.Button.onClick,HandleExchangeBtn);
		}

		protected override void ClearBeforeDestroy(){
			base.ClearBeforeDestroy();
			EventDelegate.Remove(requestButton.Button.onClick,HandleExchangeBtn);
		}

		protected override void ResetAfterSpawn(){
			base.ResetAfterSpawn();
            UI_Model.Account.Wallet.OnWalletChangedEvent+= OnWalletChanged;
			NotEnoughAmountResources = -1;
			NotEnoughAmountGold = -1;		
		}

		protected override void ClearBeforeDespawn(){
			base.ClearBeforeDespawn();
			UI_Model.Account.Wallet.OnWalletChangedEvent-= OnWalletChanged;	
			ClearRequest();
		}

        #endregion

		#region internal logic
                
        /// <summary>
        /// Example: a price of 100 with 70 in the wallet gives a resource shortfall of 30. The gold
        /// price of those 30 is then checked against the wallet's gold in the same way.
        /// </summary>
        void UpdateView() {
            int resourcesNotEnough = UI_Model.Account.Wallet.CalcNotEnoughAmount(CurrentModel);
            int priceInGold = CurrentModel.GetPriceInGold(resourcesNotEnough);
            int goldNotEnough = UI_Model.Account.Wallet.CalcNotEnoughAmount("__GOLD__", priceInGold);	

            // Nothing is restyled and no event is raised unless a shortfall value changed, so
            // repeated wallet events cost little.
            if (goldNotEnough == NotEnoughAmountGold && resourcesNotEnough == NotEnoughAmountResources)
                return;

            NotEnoughAmountResources = resourcesNotEnough;
            NotEnoughAmountGold = goldNotEnough;

            _button.Value.SetIntValue(priceInGold);

			//! Количество ресурсов не хватает
			if(NotEnoughAmountResources>0){
				// Layer 0 is shown while the resource is short, layer 1 once it is covered.
				_layers.Turn(false,1);
                _layers.Turn(true,0);
				// When both are short, the button is blue and the cost label red; when only the
				// resource is short, the button is green and the proportions label red.
				if(NotEnoughAmountGold>0){
					UI_Styles.Instance.SetupButton(_button.Button,eStyleKey.Blue,eStyleSize.Medium);
					UI_Styles.Instance.SetupLabelWithStyleKey(costAmount,eStyleKey.Red);
                    UI_Styles.Instance.SetupLabelWithStyleKey(proportions, eStyleKey.Default);
				}else {
					UI_Styles.Instance.SetupButton(_button.Button,eStyleKey.Green,eStyleSize.Medium);
                    UI_Styles.Instance.SetupLabelWithStyleKey(proportions, eStyleKey.Red);
                }
				 String str = CurrentModel.GetPriceToExchangeString(NotEnoughAmountResources);				 
				 // Prefixes '+' unless the text contains '/', so '25' becomes '+25' while '10/50'
				 // stays as it is.
				 proportions.text =  (str.Contains("/") ? String.Empty : "+") + str;
			}else{
				_layers.Turn(false,0);
                _layers.Turn(true,1);
				UI_Styles.Instance.SetupLabelWithStyleKey(proportions,eStyleKey.Default);
				proportions.text = CurrentModel.GetPriceString(0);
			}
            if(OnChangeEnoughStatusEvent != null)
				OnChangeEnoughStatusEvent(this);
		}

        private void OnWalletChanged() {
            UpdateView();
        }

		/// <summary>
		/// Completion handler: releases the request, then plays the buy sound only on success.
		/// </summary>
		void OnEchangeComplete(IRequest request, eRequestResult result)
		{
			ClearRequest();
			if(result == eRequestResult.Success)
				AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play("c_btn_buy_default");
		}

		void ClearRequest()
		{
			if(exchangeRequest != null){
				exchangeRequest.WhenCompleteEvent -= OnEchangeComplete;
				exchangeRequest = null;
			}		
		}

		#endregion
	}
}
