/*
 * Shows the silver collected in a money box while the component is enabled, listening to the
 * account's money box event. A positive amount shows the body with a localized label and remembers
 * that amount. When the amount drops to zero or below after having been positive, the body hides,
 * and a silver loan for the remembered amount is created and flown from this tile. Disabling the
 * component unsubscribes and disposes any loan.
 */
using System;
using UI.Common;
using UI.Model;
using UI.Model.Common;
using UI.Model.GameShop;
using UI.Model.Inventory;
using UI.Model.Lots;
using UI.Model.Rewards;
using UnityEngine;

namespace Fish2.UI.Lobby.Shop
{
	using Fish2.UI.Common.Flights;
	using global::UI.Model.Commercy.Loans;

	public class UI_ShopLotMoneyBox : UI_ShopTweenElement
	{
		[SerializeField]
		private GameObject body;

		[SerializeField]
		private UILabel silverLabel;

		[SerializeField]
		private UIWidgetFormator formator;

		private UI_ModelCommercyLoan silverLoan;

		public int AmountSilver { get; private set; }

		public UI_ShopLotMoneyBox()
			: base()
		{
		}

		protected override void Validate()
		{
			base.Validate();
		}

		public override void Clear()
		{
			base.Clear();
			body.SetActive(true);
		}

		protected virtual void OnEnable()
		{
			UI_Model.Account.Stats.WhenMoneyBoxChangedEvent += OnMoneyBoxChanged;
		}

		protected virtual void OnDisable()
		{
			UI_Model.Account.Stats.WhenMoneyBoxChangedEvent -= OnMoneyBoxChanged;

			// The loan made for the flight lives only while the component is enabled.
			if (silverLoan != null)
			{
				silverLoan.Dispose();
				silverLoan = null;
			}
		}

		private void OnMoneyBoxChanged(UI_ModelAccount.Statistic model)
		{
			if (model.MoneyBoxSilver > 0)
			{
				body.SetActive(true);
				silverLabel.text = String.Format(Language.Get("COMMON_CURRENCY_ADD"), model.MoneyBoxSilver);
				formator.Reposition();

				AmountSilver = model.MoneyBoxSilver;
			}
			else
			{
				body.SetActive(false);

				// Example: after 500 silver was shown, a change to 0 creates a loan of 500 and
				// starts its flight.
				if (AmountSilver > 0)
				{
					silverLoan = UI_Model.Account.Wallet.GetCurrency("__SILVER__").CreateLoan(AmountSilver, 0u, true);
					UI_Flights.RequestFly(transform, silverLoan);
				}
			}
		}
	}
}
