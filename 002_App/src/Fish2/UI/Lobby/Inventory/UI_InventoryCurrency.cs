using UI.Model.Currencies;

namespace Fish2.UI.Lobby.Inventory
{
	/// <summary>
	/// Grid entry of a currency the player holds (tokens and the like).
	/// </summary>
	public class UI_InventoryCurrency : UI_InventoryLoanableLot<UI_ModelCurrency>
	{
		/// <summary>
		/// Currencies come first.
		/// </summary>
		public override int SortPriority
		{
			get { return 2; }
		}
	}
}
