/*
 * Controls the shop screen: its category tabs, the sort order of lots, and opening the chest
 * screen. Open requests do not switch tabs at once. UpdateOpenRequest stores the wanted category
 * and an optional lot id, and the next Update applies them. GetSaveData saves the active category
 * so the screen can reopen on it. The chest-available handler is subscribed in OnOpen and removed
 * in ClearPools, which runs on both close and destroy.
 */
using App;
using ConfigUiTypes;
using Fish2.UI.Common;
using Fish2.UI.Common.Elements;
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Lobby.Common.Screens;
using System.Collections.Generic;
using System.Linq;
using UI.Common;
using UI.Model;
using UI.Model.GameShop;
using UI.Model.Inventory;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop
{
	public class UI_ShopScreen : UI_Screen
	{
		[SerializeField] 
		private List<UI_ShopCategory> categories = new List<UI_ShopCategory>();
		[SerializeField] 
		private UIGrid tabs;
		[SerializeField] 
		private UIWidgetFormator formator;
		[SerializeField] 
		private UIScrollView scrollView;
		[SerializeField] 
		private UIPanel scrollPanel;

		/// <summary>
		/// Pending category to select on the next Update. Null means nothing is pending.
		/// </summary>
		private GameShopCategoryType? categoryToOpen;
		/// <summary>
		/// Pending lot id to select on the next Update, after the category switch in the same
		/// frame.
		/// </summary>
		private string scrollToLot;

		protected override void Awake()
		{
			base.Awake();
			// The formator orders lots with SortingMethod instead of its default order.
			formator.onCustomSort = SortingMethod;
			scrollView.onDragFinished += OnDragFinishedNotification;
		}

		protected override void OnDestroy()
		{
			base.OnDestroy();
			// The formator may already be destroyed during teardown, so it is null-checked before
			// its callback is cleared.
			if (formator != null)
			{
				formator.onCustomSort = null;
			}
			scrollView.onDragFinished -= OnDragFinishedNotification;
			ClearPools();
		}

		protected virtual void Update()
		{
			// The category is switched before the lot is selected, so SelectLot works on the
			// category that was just turned on.
			if (categoryToOpen != null)
			{
				SwitchToCategory(categoryToOpen.Value);
				categoryToOpen = null;
			}

			if (scrollToLot != null)
			{
				var categoryController = GetCurrentCategory();
				categoryController.SelectLot(scrollToLot);
				scrollToLot = null;
			}
		}

		protected override void OnOpen(object[] parameters, eElementOpenType openType)
		{
			base.OnOpen(parameters, openType);

			// Parameters are applied on the next Update, not here.
			UpdateOpenRequest(parameters);

			UI_Model.Mediators.ChestsMediator.OnChestAvailableEvent += OnNewChestAvailable;
		}

		protected override void OnOpenRequest(object[] parameters, eElementOpenType openType)
		{
			base.OnOpenRequest(parameters, openType);
			// The current state is saved before the new parameters replace the pending category.
			if (openType == eElementOpenType.SaveState)
			{
				SaveState();
			}
			UpdateOpenRequest(parameters);
		}

		protected override void OnClose(bool isSaveState)
		{
			base.OnClose(isSaveState);
			ClearPools();
		}

		private void ClearPools()
		{
			UI_Model.Mediators.ChestsMediator.OnChestAvailableEvent -= OnNewChestAvailable;
			// Every tab toggle is turned off with its callbacks suppressed, so reopening starts
			// with no tab selected.
			categories.ForEach(x => x.Toggle.Set(false, ignoreCallbacks: true));
		}

		private GameShopCategoryType GetCurrentCategoryType()
		{
			// The first category whose toggle is on counts as current. If none is on, Gold is
			// returned.
			var category = categories.FirstOrDefault(x => x.Toggle.value);
			if (category != null)
			{
				return category.ShopCategory;
			}
			return GameShopCategoryType.Gold;
		}

		private UI_ShopCategory GetCurrentCategory()
		{
			var category = categories.FirstOrDefault(x => x.Toggle.value);
			if (category != null)
			{
				return category;
			}
			return null;
		}

		public override object[] GetSaveData()
		{
			return new object[] { GetCurrentCategoryType() };
		}

		private void UpdateOpenRequest(object[] parameters)
		{
			// Gold is the default. One parameter gives the category; two give the category and a
			// lot id, and the lot id becomes null if it is not a string.
			categoryToOpen = GameShopCategoryType.Gold;
			if (parameters.Length == 1)
			{
				categoryToOpen = (GameShopCategoryType)parameters[0];
			}
			else if (parameters.Length == 2)
			{
				categoryToOpen = (GameShopCategoryType)parameters[0];
				scrollToLot = parameters[1] as string;
			}
		}

		/// <summary>
		/// Sorts by SortPriority in descending order, then by object name in descending order. For
		/// example, priorities 1 and 0 put the lot with priority 1 first, and on a tie "B" comes
		/// before "A".
		/// </summary>
		private static int SortingMethod(Transform t1, Transform t2)
		{
			var lot1 = t1.GetComponent<IUI_ShopLotSortable>();
			var lot2 = t2.GetComponent<IUI_ShopLotSortable>();
			if (lot1.SortPriority != lot2.SortPriority)
			{
				return lot2.SortPriority.CompareTo(lot1.SortPriority);
			}
			return t2.name.CompareTo(t1.name);
		}

		private void OnDragFinishedNotification()
		{
		}

		private void SwitchToCategory(GameShopCategoryType category)
		{
			// A category with no matching entry in the list is ignored without any message.
			var toSelect = categories.FirstOrDefault(x => x.ShopCategory == category);
			if (toSelect != null)
			{
				toSelect.Toggle.Set(true, ignoreCallbacks: true);
            }
		}

		private void OnNewChestAvailable(UI_ModelInvItem model)
		{
			// Opens the chest screen and passes the newly available inventory item as its only
			// parameter.
			UI_TagTree.Open(UI_Tag.ScreenOpenChest, true, new object[] { model });
		}
	}
}
