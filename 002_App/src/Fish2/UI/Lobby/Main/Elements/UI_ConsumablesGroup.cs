/*
 * Lobby row of consumable tiles. Open subscribes to the consumables container, and the handler
 * spawns one UI_ConsumableItem from the default pool for each matching added item, then lays the
 * row out. Close, also run on despawn, unsubscribes and returns every tile to the pool. Open must
 * come first, since it sets the pool used by the handler and by Close.
 */
using PathologicalGames;
using System.Collections.Generic;
using UI.Common;
using UI.Model;
using UI.Model.Common;
using UI.Model.Inventory;
using UnityEngine;

namespace Fish2.UI.Lobby.Main.Elements
{
	public class UI_ConsumablesGroup : UI_Behaviour
	{
		[SerializeField]
		private UIWidgetFormator formator;

		[SerializeField]
		private bool isSuper;

		private SpawnPool spawnPool;

		private List<UI_ConsumableItem> spawned = new List<UI_ConsumableItem>();

		protected override void Validate()
		{
			base.Validate();
		}

		protected override void ClearBeforeDespawn()
		{
			base.ClearBeforeDespawn();
			Close();
		}

		public void Open()
		{
			spawnPool = PoolManager.Pools["UI DefaultPool"];
			UI_Model.Account.Inventory.Consumables.WhenContainerChangedEvent += OnConsumablesChanged;
		}

		public void Close()
		{
			UI_Model.Account.Inventory.Consumables.WhenContainerChangedEvent -= OnConsumablesChanged;
            spawned.ForEach(x => { spawnPool.Despawn(x.transform); });
            spawned.Clear();
		}

		private void OnConsumablesChanged(IUI_ModelContainer<uint, UI_ModelInvItemConsumable> container, IList<UI_ModelInvItemConsumable> added, IList<UI_ModelInvItemConsumable> removed)
		{
			// The handler removes itself on its first call, so each Open spawns only one batch of
			// added items.
			UI_Model.Account.Inventory.Consumables.WhenContainerChangedEvent -= OnConsumablesChanged;
			foreach (UI_ModelInvItemConsumable item in added)
			{
				// An item is kept when it is flagged as in-game and when "AllowedTime > 0" equals
				// isSuper: a super group takes timed items, and the other takes those with
				// AllowedTime 0 or less.
				if (item.StaticData.UiData.IsInGame && (item.StaticData.AllowedTime > 0) == isSuper)
				{
					GameObject gameObject = spawnPool.Spawn("UI.ConsumableItem", base.transform).gameObject;
					UI_ConsumableItem consumableItem = gameObject.GetComponent<UI_ConsumableItem>();
					consumableItem.MountModel(item);
					spawned.Add(consumableItem);
				}
			}
			formator.Reposition();
		}
	}
}
