/*
 * Request carrying the new PlayerName, read as a string from args[0] in Init.
 */
using BW.Types;

namespace App.Game.Requesting.Requests
{
	public class R_PlayerNameChange : RequestBase
	{
		public string PlayerName { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.PlayerName = (string)args[0];

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
