/*
 * Single request to continue the arena with a resurrection type from args[0]. A timeout after 10
 * seconds or a cancel requeues it 6 seconds later, with RepeatingCount set to 5. A successful
 * result may carry the remaining and the total session time.
 */
namespace App.Game.Requesting.Requests
{
	using AccountCommands;
	public class R_ArenaContinue : RequestBase
	{
		public ResurectionType ResType
		{
			get;
			private set;
		}
		public float SessionTimeLeft
		{
			get;
			private set;
		}
		public float SessionTimeLimit
		{
			get;
			private set;
		}
		public override string Tag
		{
			get
			{
				return "Arena";
			}
		}
		public override float TimeLife
		{
			get
			{
				return 10f;
			}
		}
		public override bool IsSingle
		{
			get
			{
				return true;
			}
		}
		public override bool LoggingCompleteNotSuccessEnabled
		{
			get
			{
				return true;
			}
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.RepeatingTime = 0f;
			visitor.VisitRequest(this);
		}
		public override RequestBase Init(params object[] args)
		{
			this.ResType = (ResurectionType)args[0];
			base.Init(args);
			this.RepeatingCount = 5;
			this.RepeatingPeriodTime = 6f;
			return this;
		}
		public override void Complete(eRequestResult result, params object[] args)
		{
			// Both times are read only for a Success with exactly two arguments, each a boxed
			// float; otherwise the earlier values stay.
			if (result == eRequestResult.Success && args.Length == 2)
			{
				this.SessionTimeLeft = (float)args[0];
				this.SessionTimeLimit = (float)args[1];
			}
			base.Complete(result, args);
		}
	}
}
