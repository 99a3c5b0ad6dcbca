/*
 * Passes this RequestLoanBase request to the visitor as soon as Requester accepts it.
 */
namespace App.Game.Requesting.Requests
{
	public class R_CollectQuestReward : RequestLoanBase
	{
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
