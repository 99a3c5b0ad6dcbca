/*
 * Request carrying StepId, unboxed as uint from args[0] in Init, for the visitor to dispatch.
 */
using BW.Types;

namespace App.Game.Requesting.Requests
{
	public class R_TutorialCompleteStep : RequestBase
	{
		public uint StepId { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.StepId = (uint)args[0];

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
