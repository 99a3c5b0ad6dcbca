/*
 * Small lobby tile for one consumable: it shows the item's small icon, listens to the mounted
 * model's count changes to update and colour its count label, and opens the consumables shop
 * category when its button is clicked.
 */
using Fish2.UI.Common;
using Fish2.UI.Common.Style;
using UI.Common;
using UI.Model;
using UI.Model.Common;
using UI.Model.Inventory;
using UnityEngine;

namespace Fish2.UI.Lobby.Main.Elements
{
	public class UI_ConsumableItem : UI_Behaviour
	{
		public const string cPrefabName = "UI.ConsumableItem";

		[SerializeField]
		private UILabel count;

		[SerializeField]
		private UISprite icon;

		public UI_ModelInvItemConsumable CurrentModel
		{
			get;
			private set;
		}

		protected override void Validate()
		{
			base.Validate();
		}

		protected override void ClearBeforeDespawn()
		{
			base.ClearBeforeDespawn();
			ClearModel();
		}

		private void ClearModel()
		{
			if (CurrentModel != null)
			{
				CurrentModel.WhenCountChangeEvent -= OnItemCountChange;
				CurrentModel = null;
			}
		}

		/// <summary>
		/// The handler is dropped from any previous model before the new one is taken, so a pooled
		/// tile reused for another item reacts only to its current model; despawning also clears
		/// it.
		/// </summary>
		public void MountModel(UI_ModelInvItemConsumable model)
		{
			ClearModel();
			CurrentModel = model;
			icon.spriteName = model.VisualData.GetIcon(eStyleSize.Small);
			CurrentModel.WhenCountChangeEvent += OnItemCountChange;
		}

		/// <summary>
		/// Counts of zero or below use the red style, and positive counts the yellow one;
		/// MountModel sets only the icon, so the label changes only when this event fires.
		/// </summary>
		private void OnItemCountChange(UI_ModelInvItem model, int prevCount)
		{
			count.text = model.Amount.ToString();
			if (model.Amount <= 0)
			{
				UI_Singleton<UI_Styles>.Instance.SetupLabelWithStyleKey(count, eStyleKey.Red);
			}
			else
			{
				UI_Singleton<UI_Styles>.Instance.SetupLabelWithStyleKey(count, eStyleKey.Yellow);
			}
		}

		public void OnBtnClick()
		{
			UI.Common.Elements.Tags.UI_TagTree.Open(UI.Common.Elements.Tags.UI_Tag.ScreenShop, ConfigUiTypes.GameShopCategoryType.Consumable);
		}
	}
}
