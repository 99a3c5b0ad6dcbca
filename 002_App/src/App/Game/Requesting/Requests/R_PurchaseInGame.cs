/*
 * Loan-based purchase request for ProductID from args[0]; on success RequestLoanBase parses the
 * reward list in the first reply argument into LoanList.
 */
using BW.Types;
using PData;
using UI.Model.Commercy.Loans;

namespace App.Game.Requesting.Requests
{
    public class R_PurchaseInGame : RequestLoanBase
    {
        public string ProductID { get; private set; }

        public override RequestBase Init(params object[] args)
        {
            base.Init(args);
            this.ProductID = (string)args[0];
            return this;
        }

        public override void AcceptVisitor(IRequestVisitor visitor)
        {
            visitor.VisitRequest(this);
        }
    }
}
