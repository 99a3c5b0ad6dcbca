/*
 * Battle results request with a repeat count of 10 and a period of 6. On success it parses the
 * first reply argument into PData.BattleResults and pushes it into UI_Model.
 */
using PData;
using UI.Model;
using UnityEngine;

namespace App.Game.Requesting.Requests
{
	public class R_GetBattleResults : RequestBase
	{
		public override float TimeLife
		{
			get { return 10f; }
		}

		public override bool LoggingCompleteNotSuccessEnabled
		{
			get { return true; }
		}

		public PData.BattleResults Results { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.RepeatingCount = 10; /* REPEATE_COUNT */
			this.RepeatingPeriodTime = 6; /* REPEATE_PERIOD_TIME */

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			// RepeatingTime is reset to 0 on every visit, before the visitor sees the request.
			this.RepeatingTime = 0;
			visitor.VisitRequest(this);
		}

		public override void Complete(eRequestResult result, params object[] args)
		{
			if (result == eRequestResult.Success)
			{
				// Results is set and the model updated before base.Complete, so completion
				// handlers see the new data.
				byte[] raw = (byte[])args[0];
				this.Results = PData.BattleResults.Parser.ParseFrom(raw);
				UI_Model.BattleResults.UpdateData(this.Results);
			}
			base.Complete(result, args);
		}
	}
}
