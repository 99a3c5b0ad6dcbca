/*
 * Base for requests whose successful reply carries a serialized RewardList in args[0]; Complete
 * turns it into loan entries in LoanList before handlers run.
 */
using ConfigRewards;
using UI.Model;
using UI.Model.Commercy.Loans;

namespace App.Game.Requesting.Requests
{
	public abstract class RequestLoanBase : RequestBase
	{
		private UI_ModelLoanList loanList = new UI_ModelLoanList();

		public UI_ModelLoanList LoanList
		{
			get { return this.loanList; }
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			if (result == eRequestResult.Success && this.loanList != null && args.Length > 0 && args[0] is byte[])
			{
				byte[] raw = (byte[])args[0];
				RewardList rewardList = RewardList.Parser.ParseFrom(raw);
				UI_Model.CreateLoanList(this.loanList, rewardList, false);
			}
			base.Complete(result, args);
		}

		public void SetAutoFreeLoans()
		{
			if (loanList.LoanList.Count > 0)
			{
				this.loanList.Dispose();
			}

			// With loanList null, Complete skips reward parsing and Dispose skips disposal.
			this.loanList = null;
		}

		public override void Dispose()
		{
			base.Dispose();
			if (this.LoanList != null)
			{
				this.LoanList.Dispose();
			}
		}
	}
}
