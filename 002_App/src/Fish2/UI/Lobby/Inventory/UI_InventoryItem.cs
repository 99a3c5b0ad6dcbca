using UI.Model.Inventory;

namespace Fish2.UI.Lobby.Inventory
{
	/// <summary>
	/// Grid entry of an inventory item (chest, consumable).
	/// </summary>
	public class UI_InventoryItem : UI_InventoryLoanableLot<UI_ModelInvItem>
	{
		/// <summary>
		/// Items come after the currencies.
		/// </summary>
		public override int SortPriority
		{
			get { return 1; }
		}
	}
}
