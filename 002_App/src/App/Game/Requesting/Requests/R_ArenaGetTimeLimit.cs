/*
 * Fetches the arena time limits; on Success, Complete expects the raw message bytes in args[0] and
 * parses them into ResultData before the base completion runs.
 */
using AccountCommands;
namespace App.Game.Requesting.Requests
{
	public class R_ArenaGetTimeLimit : RequestBase
	{
		public InitTimeLimitsMessage ResultData
		{
			get;
			private set;
		}
		public override void Complete(eRequestResult result, params object[] args)
		{
			if (result == eRequestResult.Success)
			{
				byte[] data = (byte[])args[0];
				this.ResultData = InitTimeLimitsMessage.Parser.ParseFrom(data);
			}
			base.Complete(result, args);
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
