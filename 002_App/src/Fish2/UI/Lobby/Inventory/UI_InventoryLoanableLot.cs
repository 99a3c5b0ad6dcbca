using Fish2.UI.Common.Style;
using UI.Model.Commercy.Loans;
using UnityEngine;

namespace Fish2.UI.Lobby.Inventory
{
	/// <summary>
	/// Grid entry of something the player holds (an item or a currency): its icon and amount; a
	/// click shows it in the category's detail panel.
	/// </summary>
	public abstract class UI_InventoryLoanableLot<TModel> : UI_InventoryLot where TModel : UI_ModelLoanable
	{
		[SerializeField]
		private UISprite icon;

		[SerializeField]
		private UILabel amount;

		public TModel CurrentModel { get; private set; }

		public void MountModel(TModel model)
		{
			CurrentModel = model;
			icon.spriteName = model.VisualData.GetIcon(eStyleSize.Medium);
			icon.MakePixelPerfect();
			UpdateAmount(model.Amount);
		}

		public void UpdateAmount(int count)
		{
			amount.text = count.ToString();
		}

		protected override void HandleClickForCategory(UI_InventoryItemsCategory category)
		{
			base.HandleClickForCategory(category);
			category.SetCurrentWithLoanable(CurrentModel);
		}

		protected override void ClearBeforeDespawn()
		{
			base.ClearBeforeDespawn();
			CurrentModel = null;
		}
	}
}
