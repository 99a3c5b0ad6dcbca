/*
 * Single request to enter the arena with a type id from args[0] as a boxed uint. It is cancelled
 * 10 seconds after acceptance and then requeued 6 seconds later, with RepeatingCount set to 10,
 * and AcceptVisitor clears RepeatingTime on each acceptance.
 */
using App.UI;
namespace App.Game.Requesting.Requests
{
	public class R_ArenaEnter : RequestBase
	{
		public uint BlobTypeId
		{
			get;
			private set;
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
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.BlobTypeId = (uint)args[0];
			this.RepeatingCount = 10;
			this.RepeatingPeriodTime = 6f;
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			this.RepeatingTime = 0f;
			visitor.VisitRequest(this);
		}
	}
}
