/*
 * Loan-based request that reads AchievementId as a uint from args[0]; RequestLoanBase.Complete
 * parses any reward list in a successful reply.
 */
using BW.Types;
using UI.Model.Commercy.Loans;

namespace App.Game.Requesting.Requests
{
	public class R_GetAchievementReward : RequestLoanBase
	{
		public uint AchievementId { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);

			this.AchievementId = (uint)args[0];

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
