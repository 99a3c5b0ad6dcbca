/*
 * Inventory grid for the lobby. Opening subscribes to the chest, consumable and currency
 * containers, and their add handlers attach count-change handlers to each new model. Those
 * handlers spawn, update or despawn one pooled lot per item Uid or token CurrencyId under the
 * grid. After every change, empty cells pad the grid up to floor(height/cellHeight)+1 full rows,
 * and lots are ordered by priority, then by name. SetCurrentWithLoanable fills a detail panel, the
 * open button passes the selected item to the chest screen, and OnElementClosed removes the
 * subscriptions and returns the lots to the pool.
 */
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Common.Style;
using PathologicalGames;
using System;
using System.Collections.Generic;
using UI.Common;
using UI.Model;
using UI.Model.Commercy.Loans;
using UI.Model.Common;
using UI.Model.Currencies;
using UI.Model.Inventory;
using UnityEngine;

namespace Fish2.UI.Lobby.Inventory
{
	public class UI_InventoryItemsCategory : UI_Behaviour, IUI_BehaviourEvented
	{
		[SerializeField]
		private UIGrid formator;

		[SerializeField]
		private UIScrollView scrollView;

		[SerializeField]
		private GameObject itemPrefab;

		[SerializeField]
		private GameObject currencyPrefab;

		[SerializeField]
		private GameObject emptySlot;

		[SerializeField]
		private UIWidget workspace;

		[SerializeField]
		private GameObject selectedObject;

		[SerializeField]
		private GameObject selectedOpenButton;

		[SerializeField]
		private UISprite selectedIcon;

		[SerializeField]
		private UILabel selectedAmount;

		[SerializeField]
		private UILabel selectedName;

		[SerializeField]
		private UILabel selectedDetails;

		/// <summary>
		/// Chest and consumable lots now shown, keyed by model Uid; UpdateInvItem adds and removes
		/// entries, so each Uid has at most one lot.
		/// </summary>
		private Dictionary<uint, UI_InventoryItem> spawnedInvItems = new Dictionary<uint, UI_InventoryItem>();

		/// <summary>
		/// Token currency lots keyed by CurrencyId, kept in step by OnCurrencyCountChange.
		/// </summary>
		private Dictionary<string, UI_InventoryCurrency> spawnedInvParts = new Dictionary<string, UI_InventoryCurrency>();

		/// <summary>
		/// Placeholder cells that pad the grid; PrepareEmptySlots adds at the end and removes from
		/// the front to reach the required count.
		/// </summary>
		private List<UI_InventoryEmpty> spawnedEmptySlots = new List<UI_InventoryEmpty>();

		private UI_ModelInvItem selectedModelInvItem;

		private SpawnPool spawnPool;

		/// <summary>
		/// While true, spawning or despawning a lot skips the grid Reposition.
		/// </summary>
		private bool isIniting;

		protected override void InitialPrepare()
		{
			base.InitialPrepare();
			// Every grid reposition orders children with SortingMethod.
			formator.onCustomSort = SortingMethod;
		}

		public void OnElementOpened()
		{
			selectedObject.SetActive(false);
			UI_InventoryLot.ClearSelection();
			isIniting = true;
			formator.animateSmoothly = false;
			// The pool must be fetched before the subscriptions below, because every spawn and
			// despawn in the handlers goes through it.
			spawnPool = PoolManager.Pools["UI DefaultPool"];
			UI_Model.Account.Inventory.Chests.WhenContainerChangedEvent += OnChestsListChanged;
			UI_Model.Account.Inventory.Consumables.WhenContainerChangedEvent += OnConsumablesListChanged;
			UI_Model.Account.Wallet.Currencies.WhenContainerChangedEvent += OnCurrenciesListChanged;
			workspace.onChange += OnWorkspaceDimensionChanged;
			selectedModelInvItem = null;
			isIniting = false;
			formator.Reposition();
			scrollView.ResetPosition();
			// After layout, OnClick is sent to the first child in grid order, so its handlers run
			// as if the user had tapped it; an empty grid gets no message.
			List<Transform> childList = formator.GetChildList();
			if (childList != null && childList.Count > 0)
			{
				childList[0].gameObject.BroadcastMessage("OnClick", SendMessageOptions.DontRequireReceiver);
			}
		}

		public void OnElementClosed()
		{
			UI_Model.Account.Inventory.Chests.WhenContainerChangedEvent -= OnChestsListChanged;
			UI_Model.Account.Inventory.Consumables.WhenContainerChangedEvent -= OnConsumablesListChanged;
			UI_Model.Account.Wallet.Currencies.WhenContainerChangedEvent -= OnCurrenciesListChanged;
			workspace.onChange -= OnWorkspaceDimensionChanged;
			// Handlers are removed from every model now in the containers, and removing one that
			// was never added has no effect; then every lot goes back to the pool and both maps
			// are emptied.
			foreach (UI_ModelInvItemChest chest in UI_Model.Account.Inventory.Chests.Values)
			{
				chest.WhenCountChangeEvent -= OnChestItemCountChange;
			}
			foreach (UI_ModelInvItemConsumable consumable in UI_Model.Account.Inventory.Consumables.Values)
			{
				consumable.WhenCountChangeEvent -= OnConsumableItemCountChange;
			}
			foreach (UI_ModelCurrency currency in UI_Model.Account.Wallet.Currencies.Values)
			{
				currency.WhenCurrencyChangeEvent -= OnCurrencyCountChange;
			}
			foreach (KeyValuePair<uint, UI_InventoryItem> spawnedInvItem in spawnedInvItems)
			{
				spawnPool.Despawn(spawnedInvItem.Value.transform);
			}
			spawnedInvItems.Clear();
			foreach (KeyValuePair<string, UI_InventoryCurrency> spawnedInvPart in spawnedInvParts)
			{
				spawnPool.Despawn(spawnedInvPart.Value.transform);
			}
			spawnedInvParts.Clear();
		}

		private void OnChestsListChanged(IUI_ModelContainer<uint, UI_ModelInvItemChest> container, IList<UI_ModelInvItemChest> added, IList<UI_ModelInvItemChest> removed)
		{
			// Each added chest gets a count handler; its lot appears only once that handler sees a
			// positive amount.
			foreach (UI_ModelInvItemChest item in added)
			{
				item.WhenCountChangeEvent += OnChestItemCountChange;
			}
		}

		private void OnConsumablesListChanged(IUI_ModelContainer<uint, UI_ModelInvItemConsumable> container, IList<UI_ModelInvItemConsumable> added, IList<UI_ModelInvItemConsumable> removed)
		{
			foreach (UI_ModelInvItemConsumable item in added)
			{
				item.WhenCountChangeEvent += OnConsumableItemCountChange;
			}
		}

		private void OnChestItemCountChange(UI_ModelInvItem item, int prevCount)
		{
			UpdateInvItem(item);
		}

		private void OnConsumableItemCountChange(UI_ModelInvItem item, int prevCount)
		{
			UpdateInvItem(item);
		}

		private void OnCurrenciesListChanged(IUI_ModelContainer<string, UI_ModelCurrency> container, IList<UI_ModelCurrency> added, IList<UI_ModelCurrency> removed)
		{
			foreach (UI_ModelCurrency item in added)
			{
				// Only token currencies get a handler, so no other currency type ever gets a lot
				// in this grid.
				if (item is UI_ModelCurrencyToken)
				{
					item.WhenCurrencyChangeEvent += OnCurrencyCountChange;
				}
			}
		}

		/// <summary>
		/// A positive amount spawns a lot for the CurrencyId if there is none, then sets its
		/// amount; zero or less despawns any existing lot. Empty padding is recomputed either way.
		/// </summary>
		private void OnCurrencyCountChange(UI_ModelCurrency model, int prevCount)
		{
			if (model.Amount > 0)
			{
				UI_InventoryCurrency currencyLot = null;
				if (!spawnedInvParts.TryGetValue(model.CurrencyId, out currencyLot))
				{
					Transform transform = spawnPool.Spawn(currencyPrefab.name, formator.transform);
					currencyLot = transform.GetComponent<UI_InventoryCurrency>();
					currencyLot.MountModel(model);
					spawnedInvParts.Add(model.CurrencyId, currencyLot);
					if (!isIniting)
					{
						formator.Reposition();
					}
				}
				currencyLot.UpdateAmount(model.Amount);
			}
			else
			{
				UI_InventoryCurrency existing = null;
				if (spawnedInvParts.TryGetValue(model.CurrencyId, out existing))
				{
					spawnPool.Despawn(existing.transform);
					spawnedInvParts.Remove(model.CurrencyId);
					if (!isIniting)
					{
						formator.Reposition();
					}
				}
			}
			PrepareEmptySlots();
		}

		/// <summary>
		/// Same flow as OnCurrencyCountChange, keyed by the model's Uid: spawn if missing and set
		/// the amount when positive, despawn when zero or less, then re-pad.
		/// </summary>
		private void UpdateInvItem(UI_ModelInvItem model)
		{
			if (model.Amount > 0)
			{
				UI_InventoryItem itemLot = null;
				if (!spawnedInvItems.TryGetValue(model.Uid, out itemLot))
				{
					Transform transform = spawnPool.Spawn(itemPrefab.name, formator.transform);
					itemLot = transform.GetComponent<UI_InventoryItem>();
					itemLot.MountModel(model);
					spawnedInvItems.Add(model.Uid, itemLot);
					if (!isIniting)
					{
						formator.Reposition();
					}
				}
				itemLot.UpdateAmount(model.Amount);
			}
			else
			{
				UI_InventoryItem existing = null;
				if (spawnedInvItems.TryGetValue(model.Uid, out existing))
				{
					spawnPool.Despawn(existing.transform);
					spawnedInvItems.Remove(model.Uid);
					if (!isIniting)
					{
						formator.Reposition();
					}
				}
			}
			PrepareEmptySlots();
		}

		private void OnWorkspaceDimensionChanged()
		{
			PrepareEmptySlots();
		}

		private void PrepareEmptySlots()
		{
			int occupiedCount = spawnedInvParts.Count + spawnedInvItems.Count;
			// Example: height 500, cellHeight 120 and maxPerLine 4 give (4+1)*4 = 20 cells; with 7
			// lots, 13 empty slots are needed. The clamp keeps the result from going below 0 when
			// lots exceed the cells.
			int requiredEmptyCount = Mathf.Clamp((Mathf.FloorToInt(workspace.height / formator.cellHeight) + 1) * formator.maxPerLine - occupiedCount, 0, int.MaxValue);
			int delta = requiredEmptyCount - spawnedEmptySlots.Count;
			bool changed = delta != 0;
			if (delta > 0)
			{
				for (int i = 0; i < delta; i++)
				{
					spawnedEmptySlots.Add(UI_InventoryEmpty.Create(formator.transform));
				}
			}
			else if (delta < 0)
			{
				// delta climbs toward zero, removing one slot from the front on each pass; delta
				// -3 removes three.
				while (delta++ < 0)
				{
					spawnedEmptySlots[0].DespawnSelf();
					spawnedEmptySlots.RemoveAt(0);
				}
			}
			if (changed)
			{
				formator.Reposition();
			}
			// The scroll view is reset and updated even when the slot count did not change.
			scrollView.ResetPosition();
			scrollView.UpdatePosition();
		}

		/// <summary>
		/// Fills the detail panel from any loanable model. The open button shows only for inventory
		/// items whose GetActivable is not null. Any other model clears selectedModelInvItem, so
		/// HandleOpenClick then does nothing.
		/// </summary>
		public void SetCurrentWithLoanable(UI_ModelLoanable model)
		{
			selectedObject.SetActive(true);
			selectedIcon.spriteName = model.VisualData.GetIcon(eStyleSize.Big);
			selectedIcon.MakePixelPerfect();
			// Every occurrence of "x5" is stripped from the localized name before it is shown.
			selectedName.text = Language.Get(model.VisualData.UiData.UiName).Replace("x5", string.Empty);
			selectedAmount.text = model.FullAmount.ToString();
			selectedDetails.text = Language.Get(model.VisualData.UiData.UiDescription);
			UI_ModelInvItem invItem = model as UI_ModelInvItem;
			if (invItem != null)
			{
				selectedOpenButton.SetActive(invItem.GetActivable() != null);
				selectedModelInvItem = invItem;
			}
			else
			{
				selectedOpenButton.SetActive(false);
				selectedModelInvItem = null;
			}
		}

		/// <summary>
		/// Higher SortPriority comes first: priorities 3 and 1 put the 3 lot first. Equal
		/// priorities fall back to ascending transform name.
		/// </summary>
		private static int SortingMethod(Transform t1, Transform t2)
		{
			UI_InventoryLot lot1 = t1.GetComponent<UI_InventoryLot>();
			UI_InventoryLot lot2 = t2.GetComponent<UI_InventoryLot>();
			if (lot1.SortPriority != lot2.SortPriority)
			{
				return lot2.SortPriority.CompareTo(lot1.SortPriority);
			}
			return t1.name.CompareTo(t2.name);
		}

		public void HandleOpenClick()
		{
			// Uses the item stored by SetCurrentWithLoanable; nothing opens when the last
			// selection was not an inventory item.
			if (selectedModelInvItem != null)
			{
				UI_TagTree.Open(UI_Tag.ScreenOpenChest, true, selectedModelInvItem);
			}
		}
	}
}
