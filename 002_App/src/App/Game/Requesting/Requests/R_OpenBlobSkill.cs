/*
 * Request whose Init reads BlobTypeID from args[0] and SkillID from args[1], both unboxed as uint,
 * so boxed int arguments would fail the cast.
 */
using BW.Types;

namespace App.Game.Requesting.Requests
{
	public class R_OpenBlobSkill : RequestBase
	{
		public uint BlobTypeID { get; private set; }
		public uint SkillID { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.BlobTypeID = (uint)args[0];
			this.SkillID = (uint)args[1];

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
