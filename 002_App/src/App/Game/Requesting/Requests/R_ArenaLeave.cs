/*
 * Single request to leave the arena, tagged "Arena" so that ClearAllByTag can drop it. It is
 * cancelled 5 seconds after acceptance and requeued 6 seconds later, with RepeatingCount set to
 * 10.
 */
namespace App.Game.Requesting.Requests
{
	public class R_ArenaLeave : RequestBase
	{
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
				return 5f;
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
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.RepeatingCount = 10;
			this.RepeatingPeriodTime = 6f;
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
