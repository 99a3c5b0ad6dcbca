/*
 * Loan-based request for ProductID; R_PaymentVerification completes each pending instance whose
 * ProductID matches once verification ends.
 */
using BW.Types;
using PData;
using UI.Model.Commercy.Loans;
using UnityEngine;

namespace App.Game.Requesting.Requests
{
	public class R_PurchaseRealPrice : RequestLoanBase
	{
		public string ProductID { get; private set; }

		public override float TimeLife
		{
			get { return -1f; }
		}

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
