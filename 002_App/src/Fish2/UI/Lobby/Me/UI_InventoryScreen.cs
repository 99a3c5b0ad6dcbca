/*
 * Inventory screen that passes its open and close, after the base handling, to the embedded
 * UI_InventoryItemsCategory, so the grid subscribes on open and despawns its lots on close; it
 * saves no state and returns an empty array.
 */
using Fish2.UI.Common.Elements;
using Fish2.UI.Lobby.Common.Screens;
using UnityEngine;

namespace Fish2.UI.Lobby.Me
{
	public class UI_InventoryScreen : UI_Screen
	{
		[SerializeField]
		private global::Fish2.UI.Lobby.Inventory.UI_InventoryItemsCategory items;

		public override object[] GetSaveData()
		{
			return new object[0];
		}

		protected override void Awake()
		{
			base.Awake();
		}

		protected override void OnOpen(object[] parameters, eElementOpenType openType)
		{
			base.OnOpen(parameters, openType);
			items.OnElementOpened();
		}

		protected override void OnClose(bool isSaveState)
		{
			base.OnClose(isSaveState);
			items.OnElementClosed();
		}
	}
}
