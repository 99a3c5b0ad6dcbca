/*
 * Shows a currency amount on a tile only when the lot has exactly one reward and that reward is a
 * currency reward. In every other case the currency element is mounted with null. Tiles without a
 * currency element skip the update.
 */
using Fish2.UI.Lobby.Common;
using UI.Common;
using UI.Model.Common;
using UI.Model.GameShop;
using UI.Model.Inventory;
using UI.Model.Lots;
using UI.Model.Rewards;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop
{
	public class UI_ShopLotCountableRewardWidget : UI_ShopTweenElement
	{
		[SerializeField]
		private UI_CurrencyElement currency;

		public UI_ShopLotCountableRewardWidget()
			: base()
		{
		}

		public override void OnUpdateModel(UI_ModelGameShopLot shopLotModel, UI_ModelLot lotModel, UI_ModelInvItem itemModel)
		{
			base.OnUpdateModel(shopLotModel, lotModel, itemModel);

			if (currency != null)
			{
				UI_ModelRewardCurrency reward = null;
				// Example: a lot with two rewards, or with one non-currency reward, passes null.
				if (lotModel != null && lotModel.Rewards.Count == 1)
				{
					reward = lotModel.Rewards.Rewards[0] as UI_ModelRewardCurrency;
				}

				currency.MountOnlyValidData(reward);
			}
		}
	}
}
