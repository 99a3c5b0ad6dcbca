/*
 * Single-instance roulette request with a repeat count of 5 and a period of 6; a successful reply
 * carries LotID as UTF-8 text.
 */
using System.Text;

namespace App.Game.Requesting.Requests
{
	public class R_RunRoulette : RequestBase
	{
		public int LotID { get; private set; }

		public override bool IsSingle
		{
			get { return true; }
		}

		public override bool LoggingCompleteNotSuccessEnabled
		{
			get { return true; }
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			if (result == eRequestResult.Success)
			{
				byte[] raw = (byte[])args[0];
				// For example, the bytes of "4" give LotID 4; the value is set before
				// base.Complete so handlers can read it.
				this.LotID = int.Parse(Encoding.UTF8.GetString(raw));
			}
			base.Complete(result, args);
		}

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.RepeatingCount = 5; /* REPEATE_COUNT */
			this.RepeatingPeriodTime = 6; /* REPEATE_PERIOD_TIME */

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.RepeatingTime = 0;
			visitor.VisitRequest(this);
		}
	}
}
