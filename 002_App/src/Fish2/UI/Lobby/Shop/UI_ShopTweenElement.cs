/*
 * Base class for shop lot elements: every virtual hook is empty by default. Select returns false
 * unless a subclass overrides it.
 */
using UI.Common;
using UI.Model.GameShop;
using UI.Model.Inventory;
using UI.Model.Lots;

namespace Fish2.UI.Lobby.Shop
{
	public class UI_ShopTweenElement : UI_Behaviour
	{
		public virtual void OnUpdateModel(UI_ModelGameShopLot shopLotModel, UI_ModelLot lotModel, UI_ModelInvItem itemModel)
		{
			
		}

		public virtual void Hide()
		{
			
		}

		public virtual bool Select()
		{
			return false;
		}

		public virtual void OnInfoClick()
		{
			
		}

		public virtual void Clear()
		{
			
		}
	}
}
