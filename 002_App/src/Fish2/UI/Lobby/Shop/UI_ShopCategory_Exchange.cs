/*
 * Exchange shop tab that shows a tip ribon while the money box holds silver and hides it
 * otherwise. The money box listener is added in OnOpen and removed in ClearPools, which runs when
 * the toggle turns off and on despawn.
 */
using UI.Model;
using UI.Model.Common;

namespace Fish2.UI.Lobby.Shop
{
    public class UI_ShopCategory_Exchange : UI_ShopCategory_General
    {
	    protected override void OnOpen()
	    {
			base.OnOpen();

		    UI_Model.Account.Stats.WhenMoneyBoxChangedEvent += OnMoneyBoxChanged;
	    }

	    protected override void ClearPools()
	    {
			base.ClearPools();

		    UI_Model.Account.Stats.WhenMoneyBoxChangedEvent -= OnMoneyBoxChanged;
	    }

		private void OnMoneyBoxChanged(UI_ModelAccount.Statistic model)
	    {
		    if (model.MoneyBoxSilver > 0)
		    {
				RibonManager.ShowRibon(Language.Get("SHOP_MONEYBOX_TIP"), "_tip_x2");
		    }
			else
		    {
			    RibonManager.HideCurrentRibon();
			}
		}
	}
}
