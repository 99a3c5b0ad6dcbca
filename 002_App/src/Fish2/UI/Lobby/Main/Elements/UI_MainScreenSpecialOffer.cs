/*
 * Main-screen special offer tile. MountModel stores the next shop lot, which applies at once if no
 * lot is shown yet, or after the flip switcher raises OnSwitchEvent. Update keeps the countdown in
 * step with the shown lot's offer end time. A click opens the shop at that lot's category and id.
 */
using Fish2.UI.Common.Elements.Tags;
using Fish2.UI.Common.Style.Elements;
using Fish2.UI.Common.TweenHelpers;
using Fish2.UI.Lobby.Common.Widgets;
using UI.Common;
using UI.Model.GameShop;
using UnityEngine;

namespace Fish2.UI.Lobby.Main.Elements
{
	public class UI_MainScreenSpecialOffer : UI_Behaviour
	{
		[SerializeField]
		private UISprite lotIcon;

		[SerializeField]
		private UI_TimeFormator timeFormator;

		[SerializeField]
		private UI_TweenHelper_FlipSwitcher switcher;

		[SerializeField]
		private UI_DiscountWidget discountWidget;

		public UI_ModelGameShopLot CurrentModel
		{
			get;
			private set;
		}

		public UI_ModelGameShopLot SwitchToModel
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
			switcher.OnSwitchEvent += OnSwitch;
		}

		protected override void ClearBeforeDespawn()
		{
			base.ClearBeforeDespawn();
			switcher.OnSwitchEvent -= OnSwitch;
		}

		public void MountModel(UI_ModelGameShopLot shopLot)
		{
			// The pending lot waits in SwitchToModel until OnSwitch copies it; if it is mounted
			// again during a flip, the lot mounted last is applied.
			SwitchToModel = shopLot;
			if (CurrentModel != null)
			{
				switcher.StartSwitching();
			}
			else
			{
				OnSwitch();
			}
		}

		protected virtual void Update()
		{
			if (!(CurrentModel == null))
			{
				timeFormator.SyncWithTimeSpan(CurrentModel.Lot.ActualOption.EndOfferTime.RemainingTime);
			}
		}

		public void OnClick()
		{
			if (CurrentModel != null)
			{
				AudioToolkitHelpers.AudioControllerHandler.BtnClickProcessor.Play("c_btn_click");
				UI_TagTree.Open(UI_Tag.ScreenShop, CurrentModel.StaticData.UiData.UiCategoryType, CurrentModel.Lot.LotID);
			}
		}

		private void OnSwitch()
		{
			// A null pending lot leaves the shown lot, icon and discount unchanged.
			if (!(SwitchToModel == null))
			{
				CurrentModel = SwitchToModel;
				lotIcon.spriteName = CurrentModel.UiData.UiIcon;
				discountWidget.SetDiscount(CurrentModel.Lot.Discount);
			}
		}
	}
}
