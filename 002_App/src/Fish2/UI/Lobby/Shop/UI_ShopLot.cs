/*
 * A pooled shop tile that holds a weak reference to its model entry and forwards updates,
 * selection, hiding and info clicks to every tween element among its children. InitialPrepare
 * creates the attention and hide tweens. MountShopEntry attaches an entry, UpdateModel refreshes
 * the info button and the elements, and Clear resets the tile before it goes back to the pool.
 * SortPriority comes from the shop lot's UI data, or from the inventory item's when there is no
 * shop lot.
 */
using System;
using System.Collections.Generic;
using UI.Common;
using UI.Model.Mediators.GameShop;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop
{
	using global::UI.Model.GameShop;
	using global::UI.Model.Inventory;
	using global::UI.Model.Lots;
	using Utils;

	public class UI_ShopLot : UI_Behaviour, IUI_ShopLotSortable
	{
		[SerializeField]
		private GameObject infoBtn;

		[SerializeField]
		private UIEventTrigger infoBtnTrigger;

		[SerializeField]
		private UIWidget lotWidget;

		/// <summary>
		/// Filled once from the children, inactive ones included, so parts that are currently
		/// hidden still receive updates.
		/// </summary>
		private List<UI_ShopTweenElement> tweenElements = new List<UI_ShopTweenElement>();

		/// <summary>
		/// The entry is held weakly, so ShopEntry returns null once the model entry has been
		/// collected.
		/// </summary>
		private WeakReference shopEntry = new WeakReference(null);

		private AbstractGoTweenCollection attentionTween;
		private AbstractGoTweenCollection hideTween;

		public int SortPriority
		{
			get;
			private set;
		}

		public UI_ModelShopEntry ShopEntry
		{
			get
			{
				return shopEntry.Target as UI_ModelShopEntry;
			}
		}

		public bool IsHide
		{
			get;
			private set;
		}

		protected override void Validate()
		{
			base.Validate();
		}

		protected override void InitialPrepare()
		{
			base.InitialPrepare();

			tweenElements.AddRange(GetComponentsInChildren<UI_ShopTweenElement>(true));

			// Both tweens are reused: Select and Hide restart them, while Clear and UpdateModel
			// rewind them.
			attentionTween = UI_UtilsTweenFactory.CreateTween_Attention1(transform, 2f, 0.15f, 1f);
			hideTween = UI_UtilsTweenFactory.CreateTween_ChangeWidgetAlpha(lotWidget, 0.3f, 1f);

			EventDelegate.Add(infoBtnTrigger.onClick, OnInfoBtnClick);
		}

		public void Clear()
		{
			ClearModel();
			attentionTween.rewind(true);
			hideTween.rewind(true);

			// The info handler added in InitialPrepare is removed here; MountShopEntry adds it
			// again when the pooled tile is spawned again.
			EventDelegate.Remove(infoBtnTrigger.onClick, OnInfoBtnClick);
			tweenElements.ForEach(x => x.Clear());
		}

		protected override void ClearBeforeDestroy()
		{
			base.ClearBeforeDestroy();
			if (attentionTween != null)
			{
				attentionTween.destroy();
				attentionTween = null;
			}

			if (hideTween != null)
			{
				hideTween.destroy();
				hideTween = null;
			}
		}

		protected virtual void ClearModel()
		{
			// Resets the priority to 0 so that a pooled tile carries no sort order over from its
			// previous entry.
			SortPriority = 0;
		}

		public void MountShopEntry(UI_ModelShopEntry shopEntry)
		{
			IsHide = false;
			this.shopEntry = new WeakReference(shopEntry);
			EventDelegate.Add(infoBtnTrigger.onClick, OnInfoBtnClick);
			UpdateLotPriority(shopEntry);
		}

		public void UpdateModel(UI_ModelShopEntry shopEntry)
		{
			attentionTween.rewind(true);
			UpdateLotPriority(shopEntry);

			// The info button shows only for a ready shop lot that has a details prefab, so
			// entries that are only an inventory item never get one.
			if (shopEntry.ShopLot != null && shopEntry.ShopLot.Lot.IsReady)
			{
				if (string.IsNullOrEmpty(shopEntry.ShopLot.UiData.UiPrefabLotdetails))
				{
					infoBtn.gameObject.SetActive(false);
				}
				else
				{
					infoBtn.gameObject.SetActive(true);
				}
			}
			else
			{
				infoBtn.gameObject.SetActive(false);
			}

			tweenElements.ForEach(x => x.OnUpdateModel(shopEntry.ShopLot, shopEntry.Lot, shopEntry.Inv));
		}

		/// <summary>
		/// When the entry has neither a ShopLot nor an Inv, the previous priority is kept.
		/// </summary>
		private void UpdateLotPriority(UI_ModelShopEntry shopEntry)
		{
			if (shopEntry.ShopLot != null)
			{
				SortPriority = shopEntry.ShopLot.UiData.UiPriority;
			}
			else if (shopEntry.Inv != null)
			{
				SortPriority = shopEntry.Inv.VisualData.UiData.UiPriority;
			}
		}

		public void Select()
		{
			// The first element whose Select returns true handles the selection. If none does, or
			// the info button is off, or the tile is hidden, the attention tween plays instead.
			if (infoBtn.activeSelf && !IsHide)
			{
				foreach (UI_ShopTweenElement item in tweenElements)
				{
					if (item.Select())
					{
						return;
					}
				}
			}

			attentionTween.restart(true);
		}

		public void Hide()
		{
			IsHide = true;
			// Attention is rewound first so a running pulse does not overlap the fade.
			attentionTween.rewind(true);
			hideTween.restart(true);
			tweenElements.ForEach(x => x.Hide());
		}

		private void OnInfoBtnClick()
		{
			// Clicks are ignored while the tile is hidden or while its info button is off.
			if (!infoBtn.activeSelf || IsHide)
			{
				return;
			}

			tweenElements.ForEach(x => x.OnInfoClick());
		}
	}
}
