/*
 * Modal that lists one exchange element per price the player must cover before an operation, and
 * shows the proceed button only when no resource is missing. OnOpen reads the buy data, price list
 * and operation details, then spawns and initialises the elements. It subscribes to their events
 * and sizes the container. Element status changes re-run UpdateView, and a gold shortfall in an
 * element opens the gold shop and closes this modal. Proceeding creates the buy request and
 * closes; ClearSubscribes undoes the open-time subscriptions on close or destroy.
 */
using System.Collections.ObjectModel;

using UnityEngine;

using UI.Model.Prices;

using Fish2.UI.Common;
using Fish2.UI.Common.Pools;
using Fish2.UI.Common.Utils;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;

using Fish2.UI.Lobby.Common;

namespace Fish2.UI.Lobby.Modal.Exchange {
	public class UI_ModalExchange : UI_Modal {
        /// <summary>
        /// Extra container width, in cells, added to the element count when the container is sized.
        /// </summary>
        [SerializeField]
        private float indentsPercent = 0.22f;

		[SerializeField]
		private UIWidget container;
		[SerializeField]
        private UIWidgetFormator formator;
        [SerializeField]
        private GameObject advice;
        [SerializeField]
        private UIButton completeBtn;
        [SerializeField]
        private UILabel completeBtnCaption;
        [SerializeField]
        private UILabel operationTitle;
        [SerializeField]
        private UISprite operationIcon;

        UI_ModelPriceListInGame PricesToExchange { get; set; }

        public UI_OperationDetailsData OperationData { get; private set; }

        UI_PooledList<UI_ExchangeElement> pooled;
        private UI_BuyOperationData buyOperationData;

        #region lifecycle

        protected override void Awake()
        {
            base.Awake();                                            
            pooled = new UI_PooledList<UI_ExchangeElement>("UI DefaultPool",formator,UI_ExchangeElement.PrefabName);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
            ClearSubscribes();
        }

        #endregion                

        #region events
        //! Вызывается из EventDelegate
		public void HandleCloseClick() 
		{
			Close(false);
		}

        public void HandleOperationProceedButtonClick()
        {
            buyOperationData.CreateBuyRequest();
            Close(false);
        }

        #endregion

        #region internal logic
        protected override void OnOpen(object[] parameters, eElementOpenType openType) {
			base.OnOpen(parameters, openType);
            
            buyOperationData = parameters[0] as UI_BuyOperationData;
            PricesToExchange = parameters[1] as UI_ModelPriceListInGame;

            IUI_OperationDetails item = parameters[2] as IUI_OperationDetails;
            
            // parameters[2] is either an object that builds the details or ready details data,
            // such as the value GetSaveData stores.
            if (item == null)
                OperationData = parameters[2] as UI_OperationDetailsData;
            else
                OperationData = item.CreateOperationDetailsData();

            operationTitle.text = OperationData.ProductName;     
            completeBtnCaption.text = OperationData.OperationName;
            operationIcon.spriteName = OperationData.OperationIcon;

			pooled.Dispose();
            ReadOnlyCollection<UI_ModelPrice> modelPrices = PricesToExchange.Prices;
			pooled.Prepare(modelPrices.Count);
			
			int index = 0;
			// Elements and prices are paired by the enumeration order of the pooled list.
			foreach(UI_ExchangeElement element in pooled){
				element.Init(modelPrices[index]);
				element.OnChangeEnoughStatusEvent+=OnExchangeItemStateChange;                
                element.OnRequestGotoShopEvent+= OnGotoShopRequest;
				index++;
			}

            // The count is clamped to at least 2. With cellWidth 200, one price gives
            // floor((2+0.22)*200)=444 and three prices give 644.
            container.width = Mathf.FloorToInt((Mathf.Clamp(modelPrices.Count, 2,float.MaxValue)+indentsPercent) * formator.cellWidth);

            EventDelegate.Add(completeBtn.onClick, HandleOperationProceedButtonClick);

            // Needed here because each element ran its first UpdateView inside Init, before this
            // modal subscribed to its events.
            UpdateView();

		    formator.Reposition();
        }

        protected override void OnClose(bool isSaveState) {
			base.OnClose(isSaveState);
			ClearSubscribes();
		}        

        /// <summary>
        /// The order must match the parameter indices that OnOpen reads.
        /// </summary>
        public override object[] GetSaveData()
        {
            return new object[]{
            buyOperationData                ,
            PricesToExchange                ,
            OperationData};
        }
        
        void ClearSubscribes() {
            OperationData = null;
            EventDelegate.Remove(completeBtn.onClick, HandleOperationProceedButtonClick);
			foreach(UI_ExchangeElement element in pooled){
				element.OnChangeEnoughStatusEvent-=OnExchangeItemStateChange;	
                element.OnRequestGotoShopEvent-= OnGotoShopRequest;
			}
		}
                
        /// <summary>
        /// Any element with a positive resource shortfall hides the proceed button and shows the
        /// advice; with zero elements the button stays active.
        /// </summary>
        void UpdateView() {            
            bool buttonIsActive = true;
            foreach(UI_ExchangeElement element in pooled){
                if (element.NotEnoughAmountResources > 0) {
                    buttonIsActive = false;
                    break;
                }
            }

            completeBtn.gameObject.SetActive(buttonIsActive);
            advice.SetActive(!buttonIsActive);
		}         

        void OnExchangeItemStateChange(UI_ExchangeElement element) {
            UpdateView();
		}

        void OnGotoShopRequest(UI_ExchangeElement element) {
            // Closes with true, unlike the other close paths in this class.
            ConfigUiTypes.GameShopCategoryType type = ConfigUiTypes.GameShopCategoryType.Gold;
            UI_TagTree.Open(UI_Tag.ScreenShop,true, new object[] { type });
            Close(true);
        }
        #endregion
    }
    
}
