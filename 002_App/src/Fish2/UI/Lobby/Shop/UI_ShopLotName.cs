/*
 * Sets the tile's name label from localized UI names and hides the label when no name applies.
 */
using System;
using UI.Common;
using UI.Model.Common;
using UI.Model.GameShop;
using UI.Model.Inventory;
using UI.Model.Lots;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop
{
	public class UI_ShopLotName : UI_ShopTweenElement
	{
		[SerializeField]
		private UILabel lotName;

		public UI_ShopLotName()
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

			// An item name is used only for entries that are just an inventory item with a
			// positive amount; a shop lot always uses its own name. Example: a shop lot with an
			// empty UI name hides the label even when an item is present.
			if (shopLotModel == null && itemModel != null
				&& itemModel.Amount > 0 && !String.IsNullOrEmpty(itemModel.VisualData.UiData.UiName))
			{
				lotName.gameObject.SetActive(true);
				lotName.text = Language.Get(itemModel.VisualData.UiData.UiName);
			}
			else if (shopLotModel != null && !String.IsNullOrEmpty(shopLotModel.UiData.UiName))
			{
				lotName.gameObject.SetActive(true);
				lotName.text = Language.Get(shopLotModel.UiData.UiName);
			}
			else
			{
				lotName.gameObject.SetActive(false);
			}
		}
	}
}
