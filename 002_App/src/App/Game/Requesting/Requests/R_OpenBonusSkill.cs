/*
 * Request carrying a single SkillID, unboxed as uint from args[0] in Init.
 */
using BW.Types;

namespace App.Game.Requesting.Requests
{
	public class R_OpenBonusSkill : RequestBase
	{
		public uint SkillID { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.SkillID = (uint)args[0];

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
