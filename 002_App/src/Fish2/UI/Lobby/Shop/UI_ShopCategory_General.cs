/*
 * Runs a shop category whose tiles come from a pool, one per model shop entry, driven by each
 * entry's state-change event. On open it fetches the category model, subscribes to every entry and
 * lays out the list. Tiles appear only when an entry raises its event; each event spawns,
 * refreshes or hides the matching tile and then repositions the layout. ClearPools unsubscribes
 * from the same model, then clears and despawns every tracked tile.
 */
using System.Collections.Generic;
using System.Linq;
using UI.Common;
using UI.Model;
using UI.Model.Mediators.GameShop;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop
{
	using global::UI.Model.Inventory;

	public abstract class UI_ShopCategory_General : UI_ShopCategory
	{
		/// <summary>
		/// Every tile this category has spawned, hidden ones included. Used to find a tile by its
		/// entry or by its lot id.
		/// </summary>
		private List<UI_ShopLot> spawnedLots = new List<UI_ShopLot>();
		private UI_ModelShopCategory_General shopCategoryModel;

		protected UI_ShopCategory_General()
		{
		}

		protected override void OnOpen()
		{
			base.OnOpen();

			shopCategoryModel = UI_Model.Mediators.GetShopCategory(ShopCategory) as UI_ModelShopCategory_General;
			foreach (UI_ModelShopEntry item in shopCategoryModel.ShopEntries)
			{
				// Each subscription made here is removed in ClearPools through the same model
				// reference.
				item.WhenStateChangedEvent += OnShopEntryStatusChanged;
			}

			UpdateFormator();

			scrollView.ResetPosition();
		}

		protected override void ClearPools()
		{
			base.ClearPools();

			if(shopCategoryModel != null)
			{
				foreach(UI_ModelShopEntry item in shopCategoryModel.ShopEntries)
				{
					item.WhenStateChangedEvent -= OnShopEntryStatusChanged;
				}

				shopCategoryModel = null;
			}

			// Each tile is cleared before it is despawned, so its tweens are rewound and its info
			// handler is removed while it sits in the pool.
			spawnedLots.ForEach(x => x.Clear());
			spawnedLots.ForEach(x => spawnPool.Despawn(x.transform));
			spawnedLots.Clear();
		}

		public override void SelectLot(string lotId)
		{
			// Matches by lot id and skips entries without a shop lot. Nothing happens when no tile
			// matches.
			UI_ShopLot lot = spawnedLots.FirstOrDefault(x => x.ShopEntry.ShopLot != null && x.ShopEntry.ShopLot.Lot.LotID == lotId);
			if (lot != null)
			{
				lot.Select();
			}
		}

		private void OnShopEntryStatusChanged(UI_ModelShopEntry shopEntry)
		{
			UI_ShopLot shopLot = spawnedLots.FirstOrDefault(x => x.ShopEntry == shopEntry);

			// An entry gets a lot only while it is active and has a Lot or an Inv. Otherwise an
			// existing lot is hidden but stays spawned and stays in spawnedLots until it is active again.
			if (shopEntry.IsActive && (shopEntry.Lot != null || shopEntry.Inv != null))
			{
				// A hidden tile is not reused: it is cleared and despawned, and a fresh tile is
				// spawned for the entry.
				if (shopLot != null && shopLot.IsHide)
				{
					shopLot.Clear();
					DespawmShopLot(shopLot);
					shopLot = null;
				}

				if (shopLot == null)
				{
					shopLot = SpawnEntry(shopEntry);
				}

				// SpawnEntry returns null when the pool lacks the prefab; the entry then stays
				// without a tile.
				if (shopLot != null)
				{
					shopLot.UpdateModel(shopEntry);
				}
			}
			else
			{
				if (shopLot != null)
				{
					shopLot.Hide();
				}
			}

			formator.Reposition();
		}

		private UI_ShopLot SpawnEntry(UI_ModelShopEntry shopEntry)
		{
			// The prefab id comes from the shop lot when one is present, otherwise from the
			// inventory item's visual data.
			string uiPrefab = (shopEntry.ShopLot != null)
				? shopEntry.ShopLot.UiData.UiPrefab
				: shopEntry.Inv.VisualData.UiData.UiPrefab;

			UI_ShopLot lot = SpawnLot(uiPrefab);
			if (lot == null)
			{
				return null;
			}

			// The tile is tracked before mounting so that later events and ClearPools can find it.
			spawnedLots.Add(lot);
			lot.MountShopEntry(shopEntry);
			return lot;
		}

		private UI_ShopLot SpawnLot(string prefabId)
		{
			if (!spawnPool.prefabs.ContainsKey(prefabId))
			{
				Debug.LogError("[UI_ShopCategory_General] pool doesnt contain prefab by id " + prefabId);
				return null;
			}

			Transform spawnedObject = spawnPool.Spawn(prefabId, formator.transform);

			UI_ShopLot spawnedLot = spawnedObject.GetComponent<UI_ShopLot>();
			// Tiles that have a stretchable component are bound to the scroll view so they size
			// with it.
			UI.Common.Elements.UI_StretchableObject stretchable = spawnedLot.GetComponent<UI.Common.Elements.UI_StretchableObject>();
			if (stretchable != null)
			{
				stretchable.AttachToScroll(scrollView);
			}

			return spawnedLot;
		}

		private void DespawmShopLot(UI_ShopLot shopLot)
		{
			spawnPool.Despawn(shopLot.transform);
			spawnedLots.Remove(shopLot);
		}
	}
}
