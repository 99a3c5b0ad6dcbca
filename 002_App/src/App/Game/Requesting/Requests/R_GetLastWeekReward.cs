/*
 * Argument-free request that only dispatches itself to the visitor.
 */
using BW.Types;
using UI.Model.Commercy.Loans;

namespace App.Game.Requesting.Requests
{
	public class R_GetLastWeekReward : RequestBase
	{
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
