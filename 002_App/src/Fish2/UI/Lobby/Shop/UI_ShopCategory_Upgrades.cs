/*
 * Fills the upgrades category with one pooled upgrade tile for each bonus skill combination of the
 * account. The tiles are built on the avatar-initialized event rather than on open. The handler
 * unsubscribes itself, so a second event does not add another set of tiles. ClearPools removes the
 * subscription and despawns the tiles.
 */
namespace Fish2.UI.Lobby.Shop
{
	using System.Collections.Generic;
	using global::UI.Model;
	using global::UI.Model.Common;
	using global::UI.Model.GameShop;
	using global::UI.Model.Mediators.GameShop;
	using global::UI.Model.Skills;
	using UnityEngine;

	public class UI_ShopCategory_Upgrades : UI_ShopCategory
	{
		/// <summary>
		/// Pool prefab id used for every upgrade tile.
		/// </summary>
		private const string cUpgradesSlotPrefabName = "UI.Lot.Upgrade";

		private List<UI_ShopLotUpgrade> spawnedLots = new List<UI_ShopLotUpgrade>();

		public UI_ShopCategory_Upgrades()
		{
		}

		protected override void OnOpen()
		{
			base.OnOpen();
			UI_Model.Account.WhenAvatarInitedEvent += OnAvatarInited;
		}

		protected override void ClearPools()
		{
			base.ClearPools();

			UI_Model.Account.WhenAvatarInitedEvent -= OnAvatarInited;

			spawnedLots.ForEach(x => spawnPool.Despawn(x.transform));
			spawnedLots.Clear();
		}

		private void OnAvatarInited(UI_ModelAccount account)
		{
			// One-shot handler: it is removed before spawning, so each subscription builds the
			// tiles at most once.
			UI_Model.Account.WhenAvatarInitedEvent -= OnAvatarInited;

			foreach (UI_ModelBonusSkillsCombination item in account.BonusSkills)
			{
				Transform spawnedTransf = spawnPool.Spawn(cUpgradesSlotPrefabName, formator.transform);
				UI_ShopLotUpgrade spawnedLot = spawnedTransf.GetComponent<UI_ShopLotUpgrade>();

				UI.Common.Elements.UI_StretchableObject stretchable
					= spawnedLot.GetComponent<UI.Common.Elements.UI_StretchableObject>();

				if (stretchable != null)
				{
					stretchable.AttachToScroll(scrollView);
				}

				spawnedLot.MountModel(item);
				spawnedLots.Add(spawnedLot);
			}

			// Layout and the scroll reset run only after all tiles exist.
			UpdateFormator();
			scrollView.ResetPosition();
		}
	}
}
