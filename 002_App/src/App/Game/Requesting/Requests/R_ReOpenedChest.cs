/*
 * Argument-free loan request whose rewards come back through RequestLoanBase.Complete.
 */
namespace App.Game.Requesting.Requests
{
	public class R_ReOpenedChest : RequestLoanBase
	{
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
