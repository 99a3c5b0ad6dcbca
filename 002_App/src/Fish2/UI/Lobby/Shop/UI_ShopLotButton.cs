/*
 * Drives the buy and open controls of a shop tile. For a shop lot, it fetches a buy operation
 * keyed by lot id from a shared mediator, mounts the buy button with it and listens for the buy
 * request. When that request completes successfully, it starts one flight per loan from the buy
 * button. When the tile holds an owned, activatable item, the open button replaces the buy button,
 * and its click visits the item so a chest opens its screen. It also opens the lot details modal
 * on info click or selection and supplies the name and icon for operation details.
 */
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Common.Flights;
using Fish2.UI.Common.Utils;
using Fish2.UI.Lobby.Common;
using Fish2.UI.Lobby.Common.Buttons.Currency;
using System;
using System.Collections.Generic;
using UI.Common;
using UI.Model;
using UI.Model.Common;
using UI.Model.GameShop;
using UI.Model.Inventory;
using UI.Model.Lots;
using UI.Model.Mediators.GameShop;
using UI.Model.Rewards;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop
{
	using App.Game.Requesting.Requests;
	using global::UI.Model.Commercy;
	using global::UI.Model.Commercy.Loans;

	public class UI_ShopLotButton :
		UI_ShopTweenElement,
		IUI_OperationDetails,
		IUI_ShopActivatingVisitor
	{
		/// <summary>
		/// Key format for the buy operation; {0} takes the lot id.
		/// </summary>
		private const string cShopLotBuyOperationUID = "shop_buy_operation_{0}";

		[SerializeField]
		private GameObject body;

		[SerializeField]
		private UI_Holder buyButtonHolder;
		[SerializeField]
		private UI_Holder openButtonHolder;

		/// <summary>
		/// Request of the latest purchase made through buyOperationData. It is disposed and
		/// replaced on each new request, and in Clear.
		/// </summary>
		private RequestLoanBase buyRequest;

		private UI_BuyOperationData buyOperationData;

		public UI_BuyButton BuyButton
		{
			get;
			private set;
		}

		public UIButton OpenButton { get; private set; }

		public UI_ModelGameShopLot ShopLotModel
		{
			get;
			private set;
		}

		public UI_ModelInvItem ItemModel
		{
			get;
			private set;
		}

		public UI_ShopLotButton()
			: base()
		{
		}

		protected override void Validate()
		{
			base.Validate();
		}

		protected override void InitialPrepare()
		{
			base.InitialPrepare();
			BuyButton = buyButtonHolder.GetSpawnedComponent<UI_BuyButton>();
			OpenButton = openButtonHolder.GetSpawnedComponent<UIButton>();
			// Added once here and removed only in ClearBeforeDestroy, so it stays attached across
			// pooling.
			EventDelegate.Add(OpenButton.onClick, OnActivateItem);
		}

		public override void Clear()
		{
			base.Clear();
			body.SetActive(true);

			ClearLoans();
			ClearBuyOperationData();
		}

		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();
			if (OpenButton != null)
			{
				EventDelegate.Remove(OpenButton.onClick, OnActivateItem);
			}
		}

		public override void OnUpdateModel(UI_ModelGameShopLot shopLotModel, UI_ModelLot lotModel, UI_ModelInvItem itemModel)
		{
			base.OnUpdateModel(shopLotModel, lotModel, itemModel);
			ShopLotModel = shopLotModel;
			ItemModel = itemModel;

			if (shopLotModel != null)
			{
				// Detaches from the previous operation before taking a new one, so no handler
				// stays attached to a stale operation.
				ClearBuyOperationData();

				// The audio event comes from the lot's rewards, with a default event name when the
				// lot has none.
				string eventName = (shopLotModel.Rewards != null)
					? shopLotModel.Rewards.GetEarnAudioEvent()
					: "c_btn_buy_default";

				buyOperationData = UI_BuyOperationsMediator.Instance.GetBuyOperationData(
					String.Format(cShopLotBuyOperationUID, shopLotModel.Lot.LotID),
					eventName,
					shopLotModel.Lot.CreatePurchaseRequest
				);
				buyOperationData.WhenBuyRequestCreatedEvent += OnBuyRequestCreated;

				BuyButton.MountModel(shopLotModel.Lot, this, buyOperationData);
			}

			// Example: an item with Amount 2 and no shop lot shows Open. The same item with a shop
			// lot whose lot is not ready shows Buy. With a shop lot, Open also needs the lot's
			// rewards to contain an activable one.
			bool isOpenActivated
				= itemModel != null && itemModel.Amount > 0 && (shopLotModel == null || shopLotModel.Lot.IsReady && shopLotModel.Lot.Rewards.GetOnlyActivable() != null);

			if (isOpenActivated)
			{
				BuyButton.gameObject.SetActive(false);
				OpenButton.gameObject.SetActive(true);
			}
			else
			{
				BuyButton.gameObject.SetActive(true);
				OpenButton.gameObject.SetActive(false);
			}
		}

		public override void Hide()
		{
			base.Hide();
			body.SetActive(false);
		}

		public override void OnInfoClick()
		{
			base.OnInfoClick();
			// A shop lot takes precedence over an item, and a shop lot that is not ready opens
			// nothing.
			if (ShopLotModel != null)
			{
				if (ShopLotModel.Lot.IsReady)
				{
					UI_TagTree.Open(UI_Tag.ModalLotDetails,
						buyOperationData, ShopLotModel.Lot, this, ShopLotModel.UiData.UiPrefabLotdetails, ShopLotModel);
				}
			}
			else if (ItemModel != null)
			{
				UI_TagTree.Open(UI_Tag.ModalLotDetails,
					null, null, this, ItemModel.VisualData.UiData.UiPrefabLotdetails, ItemModel);
			}
		}
		public override bool Select()
		{
			// Returns true only when it opened the details modal, which makes the tile skip its
			// attention tween.
			if (ShopLotModel == null)
			{
				return false;
			}

			if (ShopLotModel.Lot.IsReady)
			{
				UI_TagTree.Open(UI_Tag.ModalLotDetails,
					buyOperationData, ShopLotModel.Lot, this, ShopLotModel.UiData.UiPrefabLotdetails, ShopLotModel);

				return true;
			}
			return false;
		}

		private void ClearBuyOperationData()
		{
			if (buyOperationData != null)
			{
				buyOperationData.WhenBuyRequestCreatedEvent -= OnBuyRequestCreated;
				buyOperationData = null;
			}
		}

		private void ClearLoans()
		{
			if (buyRequest != null)
			{
				buyRequest.WhenCompleteEvent -= OnRepaymentRecieved;
				buyRequest.Dispose();
				buyRequest = null;
			}
		}

		private void OnBuyRequestCreated(IRequest request)
		{
			// Only the most recent request is tracked; the previous one is unsubscribed and
			// disposed first.
			ClearLoans();
			buyRequest = (RequestLoanBase)request;
			buyRequest.WhenCompleteEvent += OnRepaymentRecieved;
		}

		private void OnRepaymentRecieved(IRequest request, eRequestResult result)
		{
			// A failed result leaves the handler attached; a success detaches it before the
			// flights start.
			if (result != eRequestResult.Success)
				return;

			buyRequest.WhenCompleteEvent -= OnRepaymentRecieved;
			// One flight per loan, starting from the buy button holder.
			foreach (var iter in buyRequest.LoanList.LoanList)
			{
				UI_Flights.RequestFly(buyButtonHolder.transform, iter);
			}
		}

		private void OnActivateItem()
		{
			// Double dispatch: the item calls back the Visit overload for its own type, and the
			// chest overload below opens the chest screen.
			ItemModel.AcceptVisitor(this);
		}

		UI_OperationDetailsData IUI_OperationDetails.CreateOperationDetailsData()
		{
			// Shop lots get a generic localized operation title plus the lot's own name and icon,
			// while items use their localized name for both title and name.
			string lotName = null;

			if (ShopLotModel != null)
			{
				lotName = Language.Get("SHOP_OPERATION_NAME");
			}
			else if (ItemModel != null)
			{
				lotName = Language.Get(ItemModel.VisualData.UiData.UiName);
				return new UI_OperationDetailsData(lotName, lotName, ItemModel.VisualData.UiData.UiIcon);
			}

			// ShopLotModel supplies the name and icon when the tile has a shop lot.
			return new UI_OperationDetailsData(lotName, Language.Get(ShopLotModel.UiData.UiName),
				ShopLotModel.UiData.UiIcon);
		}

		void IUI_ShopActivatingVisitor.Visit(UI_ModelInvItemChest item)
		{
			UI_TagTree.Open(UI_Tag.ScreenOpenChest, true, ItemModel);
		}
	}
}
