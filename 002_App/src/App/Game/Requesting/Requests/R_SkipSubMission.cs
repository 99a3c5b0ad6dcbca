/*
 * Request carrying SubMissionTypeID, unboxed as uint from args[0], which the visitor dispatches by
 * type.
 */
using BW.Types;

namespace App.Game.Requesting.Requests
{
	public class R_SkipSubMission : RequestBase
	{
		public uint SubMissionTypeID { get; private set; }

		public override RequestBase Init(params object[] args)
		{
			base.Init(args);
			this.SubMissionTypeID = (uint)args[0];

			return this;
		}

		public override void AcceptVisitor(IRequestVisitor visitor)
		{
			visitor.VisitRequest(this);
		}
	}
}
