/*
 * Single-instance weekly rating request that, on success, parses the first reply argument into a
 * Ladder before base.Complete, so handlers can read ResultLadder.
 */
using BW.Types;
using Ladder;
using UI.Model;

namespace App.Game.Requesting.Requests
{
	public class R_GetWeeklyRating : RequestBase
	{
		public Ladder.Ladder ResultLadder { get; private set; }

		public override bool IsSingle
		{
			get { return true; }
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			if (result == eRequestResult.Success)
			{
				byte[] raw = (byte[])args[0];
				this.ResultLadder = Ladder.Ladder.Parser.ParseFrom(raw);
			}
			base.Complete(result, args);
		}
	}
}
