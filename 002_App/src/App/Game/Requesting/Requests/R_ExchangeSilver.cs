/*
 * Request whose Init reads Gold from args[0] and SilverNeed from args[1], both unboxed as int, so
 * callers must pass boxed ints in that order.
 */
using BW.Types;

namespace App.Game.Requesting.Requests
{
	public class R_ExchangeSilver : RequestBase
	{
		public int Gold { get; private set; }
		public int SilverNeed { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.Gold = (int)args[0];
			this.SilverNeed = (int)args[1];

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
