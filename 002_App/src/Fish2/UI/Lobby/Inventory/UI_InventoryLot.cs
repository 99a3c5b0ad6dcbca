/*
 * Base for clickable inventory lots. A click finds the enclosing UI_InventoryItemsCategory, and
 * the base handling recolours the previous lot, highlights this one, plays a click sound and
 * records it in a static field shared by every lot, so one lot is highlighted at a time.
 */
using Fish2.UI.Common;
using Fish2.UI.Common.Style;
using UI.Common;

namespace Fish2.UI.Lobby.Inventory
{
	public abstract class UI_InventoryLot : global::UI.Common.UI_Behaviour
	{
		private static UI_InventoryLot ___selected = null;

		[UnityEngine.SerializeField]
		private UISprite background;

		public abstract int SortPriority
		{
			get;
		}

		public static void ClearSelection()
		{
			if (___selected != null)
			{
				___selected.background.color = UI_Singleton<UI_Styles>.Instance.Helper.colorInventoryUnselected;
			}
		}

		private void OnClick()
		{
			// Runs for NGUI clicks and for the broadcast in OnElementOpened; a lot with no
			// category among its parents ignores the click.
			UI_InventoryItemsCategory firstComponentInParents = NGUITools.FindInParents<UI_InventoryItemsCategory>(gameObject);
			if (firstComponentInParents != null)
			{
				HandleClickForCategory(firstComponentInParents);
			}
		}

		protected override void ResetAfterSpawn()
		{
			base.ResetAfterSpawn();
			// Pooled lots return to the unselected colour so a reused lot does not keep an old
			// highlight.
			background.color = UI_Singleton<UI_Styles>.Instance.Helper.colorInventoryUnselected;
		}

		protected virtual void HandleClickForCategory(UI_InventoryItemsCategory category)
		{
			ClearSelection();
			background.color = UI_Singleton<UI_Styles>.Instance.Helper.colorInventorySelected;
			AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play("c_btn_click");
			___selected = this;
		}
	}
}
