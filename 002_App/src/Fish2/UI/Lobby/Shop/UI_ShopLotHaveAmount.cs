/*
 * Shows how many of an inventory item the player holds, using a localized format string, and hides
 * the label when the tile has no item.
 */
using Fish2.UI.Common.Utils;
using System;
using UI.Common;
using UI.Model.Common;
using UI.Model.GameShop;
using UI.Model.Inventory;
using UI.Model.Lots;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop
{
	public class UI_ShopLotHaveAmount : UI_ShopTweenElement
	{
		[SerializeField]
		private UILabel lotStockCount;

		public UI_ShopLotHaveAmount()
			: base()
		{
		}

		protected override void Validate()
		{
			base.Validate();
		}


		public override void OnUpdateModel(UI_ModelGameShopLot shopLotModel, UI_ModelLot lotModel, UI_ModelInvItem itemModel)
		{
			base.OnUpdateModel(shopLotModel, lotModel, itemModel);

			if (itemModel != null)
			{
				lotStockCount.gameObject.SetActive(true);
				// The item's amount is passed as the first argument of the localized format.
				lotStockCount.text = String.Format(Language.Get("SHOP_STOCK_ITEM_COUNT"), itemModel.Amount);
			}
			else
			{
				lotStockCount.gameObject.SetActive(false);
			}
		}
	}
}
