/*
 * Requests activation of an ability with its input positions; args[0] must be a boxed byte and
 * args[1] a StreamList of Vector3. RepeatingCount -1 keeps Requester from ever retrying it, so a
 * timeout after 5 seconds simply cancels it, and the "Arena" tag lets ClearAllByTag drop it.
 */
using BW;
using BW.Types;
namespace App.Game.Requesting.Requests
{
	public class R_ArenaActivateAbility : RequestBase
	{
		public byte AbilityId
		{
			get;
			private set;
		}
		public StreamList<Vector3> InputPositions
		{
			get;
			private set;
		}
		public override float TimeLife
		{
			get
			{
				return 5f;
			}
		}
		public override string Tag
		{
			get
			{
				return "Arena";
			}
		}
		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.AbilityId = (byte)args[0];
			this.InputPositions = (StreamList<Vector3>)args[1];
			this.RepeatingCount = -1;
			return this;
		}
		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
