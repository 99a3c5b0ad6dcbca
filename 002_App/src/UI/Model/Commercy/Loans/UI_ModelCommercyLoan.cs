/*
 * Tracks an amount lent against a loanable model: the constructor lends the amount, ChargeOff
 * repays it in parts, and Dispose charges off whatever is still outstanding. The list type groups
 * loans so that disposing it disposes each loan.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using UI.Model.Common;
using UI.Model.Rewards;
using UnityEngine;

namespace UI.Model.Commercy.Loans
{
	public class UI_ModelCommercyLoan : IDisposable
	{
		/// <summary>
		/// Held weakly so the loan does not keep the loanable alive; Loanable reads the target on
		/// each access and yields null once it has been collected.
		/// </summary>
		private WeakReference loanableWeakRef;

		public UI_ModelLoanable Loanable { get { return loanableWeakRef.Target as UI_ModelLoanable; } }
		public int LendAmount { get; private set; }
		public UI_ModelVisualData VisualData { get; private set; }
		public bool IsFullyRepayed { get { return LendAmount <= 0; } }
		public ConfigUiTypes.CommonUiData RewardGroupUiData { get; private set; }

		public UI_ModelCommercyLoan(UI_ModelLoanable loanable, int lendAmount, UI_ModelVisualData visualData, uint rewardGroupID)
		{
			loanableWeakRef = new WeakReference(loanable);
			loanable.Lend(lendAmount);
			this.LendAmount = lendAmount;
			this.VisualData = visualData;
			// Group ID zero selects the default reward group's UI data instead of a config lookup.
			if(rewardGroupID != 0)
			{
				this.RewardGroupUiData = ScriptableSingleton<App.Game.GameConfigurator>.Instance.RewardGroups[rewardGroupID].UiData;
			}
			else
			{
				this.RewardGroupUiData = UI_Model.Rewards.DefaultGroup.StaticData.UiData;
			}
		}

		public string GetLendAmountText()
		{
			return string.Format(Language.Get(Loanable.GetLendAmountLocalizationKey()), LendAmount);
		}

		public void ChargeOff(int amount)
		{
			if(IsFullyRepayed)
			{
				return;
			}
			// Repayment is capped at what is still owed, e.g. LendAmount 30 and amount 50 forwards
			// 30 and leaves 0, while amount 20 forwards 20 and leaves 10.
			int actualPaymentAmount = 0;
			if (LendAmount >= amount)
			{
				LendAmount -= amount;
				actualPaymentAmount = amount;
			}
			else
			{
				actualPaymentAmount = LendAmount;
				LendAmount = 0;
			}
			Loanable.ChargeOff(actualPaymentAmount);
		}

		public void Dispose()
		{
			// Forwards whatever remains unpaid, so a partly repaid loan settles only its
			// remainder.
			Loanable.ChargeOff(LendAmount);
		}
	}

	public class UI_ModelLoanList : IDisposable
	{
		private List<UI_ModelCommercyLoan> loanList = new List<UI_ModelCommercyLoan>();

		public ReadOnlyCollection<UI_ModelCommercyLoan> LoanList { get { return loanList.AsReadOnly(); } }

		public UI_ModelLoanList() { }

		public void Add(IEnumerable<UI_ModelCommercyLoan> loans)
		{
			loanList.AddRange(loans);
		}

		public void Dispose()
		{
			loanList.ForEach(x => x.Dispose());
		}
	}
}
