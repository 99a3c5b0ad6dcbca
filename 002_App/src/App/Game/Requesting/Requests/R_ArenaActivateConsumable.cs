/*
 * Requests use of a consumable whose id comes from args[0] as a boxed uint. It is never retried
 * because RepeatingCount is -1, it is cancelled 5 seconds after acceptance, and
 * ClearAllByTag("Arena") removes it.
 */
using App.UI;
namespace App.Game.Requesting.Requests
{
	public class R_ArenaActivateConsumable : RequestBase
	{
		public uint ConsumableId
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
				return 5f;
			}
		}
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.ConsumableId = (uint)args[0];
			this.RepeatingCount = -1;
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
