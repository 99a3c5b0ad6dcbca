/*
 * Request whose Init reads TokenTypeID as a string from args[0] and Count as an int from args[1],
 * then hands itself to the visitor for dispatch.
 */
using BW.Types;

namespace App.Game.Requesting.Requests
{
	public class R_ExchangeTokens : RequestBase
	{
		public string TokenTypeID { get; private set; }
		public int Count { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.TokenTypeID = (string)args[0];
			this.Count = (int)args[1];

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
