using Fish2.UI.Common.Pools;
using PathologicalGames;
using UnityEngine;

namespace Fish2.UI.Lobby.Inventory
{
	/// <summary>
	/// Empty grid cell that fills the rest of the visible rows; it sorts after every entry and
	/// ignores clicks.
	/// </summary>
	public class UI_InventoryEmpty : UI_InventoryLot
	{
		public const string PrefabName = "UI.Inventory.Empty";

		public override int SortPriority
		{
			get { return 0; }
		}

		protected override void HandleClickForCategory(UI_InventoryItemsCategory category)
		{
		}

		public static UI_InventoryEmpty Create(Transform parent)
		{
			Transform spawned = PoolManager.Pools[UI_Pools.cDefaultPool].Spawn(PrefabName, parent);
			spawned.localPosition = Vector3.zero;
			return spawned.GetComponent<UI_InventoryEmpty>();
		}
	}
}
