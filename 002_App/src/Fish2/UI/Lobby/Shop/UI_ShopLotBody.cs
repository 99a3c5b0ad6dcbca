/*
 * Sets a tile's icon from the shop lot's UI icon or, for entries that are only an inventory item,
 * from the item's big-size icon, then resizes the sprite to its pixel size. When both models are
 * null, the previous sprite stays. Its chest visitor method only logs an error.
 */
namespace Fish2.UI.Lobby.Shop
{
	using Fish2.UI.Common.Style;
	using global::UI.Model.GameShop;
	using global::UI.Model.Inventory;
	using global::UI.Model.Lots;
	using UnityEngine;

	public class UI_ShopLotBody : UI_ShopTweenElement, IUI_ShopStaticDataVisitor
	{
		[SerializeField]
		private UISprite lotIcon;

		public UI_ShopLotBody() : base()
		{
		}

		protected override void Validate()
		{
			base.Validate();
		}

		protected override void InitialPrepare()
		{
			base.InitialPrepare();
		}

		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();
		}

		public override void OnUpdateModel(UI_ModelGameShopLot shopLotModel, UI_ModelLot lotModel, UI_ModelInvItem itemModel)
		{
			base.OnUpdateModel(shopLotModel, lotModel, itemModel);
			if (shopLotModel != null)
			{
				lotIcon.spriteName = shopLotModel.UiData.UiIcon;
				lotIcon.MakePixelPerfect();
			}
			else if(itemModel != null)
			{
				lotIcon.spriteName = itemModel.VisualData.GetIcon(eStyleSize.Big);
				lotIcon.MakePixelPerfect();
			}
		}
		void IUI_ShopStaticDataVisitor.Visit(ConfigChestTypes.ChestType staticData)
		{
			Debug.LogError("Open info about chest.");
		}
	}
}
