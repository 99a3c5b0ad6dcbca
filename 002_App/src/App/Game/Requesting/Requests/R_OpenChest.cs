/*
 * Loan-based request with ChestTypeID, a uint from args[0]; the rewards in a successful reply fill
 * LoanList through RequestLoanBase.
 */
using BW.Types;
using UI.Model.Commercy.Loans;

namespace App.Game.Requesting.Requests
{
	public class R_OpenChest : RequestLoanBase
	{
		public uint ChestTypeID { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.ChestTypeID = (uint)args[0];
			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
