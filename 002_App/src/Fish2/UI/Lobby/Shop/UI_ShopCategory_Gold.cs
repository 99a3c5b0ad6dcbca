/*
 * Extends the general shop category with a first-payment tip ribbon. While the category is open,
 * it listens to the first-payment flag: when the flag changes to false it shows a localized tip,
 * and when it becomes true it hides the current ribbon. ClearPools removes the subscription made
 * in OnOpen.
 */
using Fish2.UI.Common.Elements;
using UI.Model;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop
{
	using UI.Common.Style;
	using global::UI.Model.Inventory;
	using global::UI.Model.Mediators.GameShop;
	using Utils;

	public class UI_ShopCategory_Gold : UI_ShopCategory_General
	{
		public UI_ShopCategory_Gold()
		{
		}

		protected override void OnOpen()
		{
			base.OnOpen();
			UI_Model.Offers.IsFirstPaymentDone.WhenChanged += OnFirstPaymentDone;
		}

		protected override void ClearPools()
		{
			base.ClearPools();
			UI_Model.Offers.IsFirstPaymentDone.WhenChanged -= OnFirstPaymentDone;

		}

		private void OnFirstPaymentDone(bool isFirstPaymentDone)
		{
			if (!isFirstPaymentDone)
			{
				RibonManager.ShowRibon(Language.Get("SHOP_FIRST_PAYMENT_TIP"), "_tip_gold");
			}
			else
			{
				RibonManager.HideCurrentRibon();
			}
		}
	}
}
